/*
 * Provides the app's default empty-state image as one shared instance naming the resource
 * "empty_state_icon". The protected constructor lets subclasses define further images.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels
{
    using WelneRo.Framework.Views;

    public class PridetecEmptyStateImage : EmptyStateImage
    {
        #region Properties

        public static PridetecEmptyStateImage Default { get; } = new PridetecEmptyStateImage("empty_state_icon");

        #endregion

        #region Constructors

        protected PridetecEmptyStateImage(string resourceName)
            : base(resourceName)
        {
        }

        #endregion
    }
}
