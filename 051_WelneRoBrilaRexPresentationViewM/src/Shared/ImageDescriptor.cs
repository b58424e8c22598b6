/*
 * Defines the app's named image descriptors as a fixed set of static instances. Each instance
 * passes its own field name to the framework ImageDescriptor base as the image name.
 */
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared
{
    public class ImageDescriptor : WelneRo.Framework.Presentation.Views.ImageDescriptor
    {
        /// <summary>
        /// Because the constructor is private, the static fields below are the only instances this
        /// class creates.
        /// </summary>
        private ImageDescriptor(string imageName) :
            base(imageName)
        {
        }

        /// <summary>
        /// nameof gives the field identifier, so McaImage is built with the name "McaImage";
        /// renaming a field changes the name passed to the base.
        /// </summary>
        public static readonly ImageDescriptor McaImage = new ImageDescriptor(nameof(McaImage));
        public static readonly ImageDescriptor NoLocationImage = new ImageDescriptor(nameof(NoLocationImage));
        public static readonly ImageDescriptor PlateImage = new ImageDescriptor(nameof(PlateImage));
        public static readonly ImageDescriptor SpecialoOfferPlateImage = new ImageDescriptor(nameof(SpecialoOfferPlateImage));
        public static readonly ImageDescriptor McaRewardsImage = new ImageDescriptor(nameof(McaRewardsImage));
        public static readonly ImageDescriptor NewRewardsFirstImage = new ImageDescriptor(nameof(NewRewardsFirstImage));
        public static readonly ImageDescriptor NewRewardsSecondImage = new ImageDescriptor(nameof(NewRewardsSecondImage));
        public static readonly ImageDescriptor NewRewardsThirdImage = new ImageDescriptor(nameof(NewRewardsThirdImage));
    }
}
