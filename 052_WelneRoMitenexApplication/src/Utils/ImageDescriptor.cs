/*
 * Names image assets through a closed set of static instances; the private constructor allows no
 * others, and FavoriteImage is the only one.
 */
namespace WelneRo.Mitenex.Application.Utils
{
    public class ImageDescriptor
    {
        private ImageDescriptor(string imageName)
        {
            ImageName = imageName;
        }

        public string ImageName { get; }

        #region Static properties

        public static readonly ImageDescriptor FavoriteImage = new ImageDescriptor("FavoriteImage");

        #endregion
    }
}
