namespace WelneRo.ZalnoRel.Presentation.ViewModels.Base
{
    /// <summary>
    /// Interface for view-models which require additional actions when activated and deactivated.
    /// </summary>
    public interface ILifecycleAwareViewModel
    {
        /// <summary>
        /// Called when view-model become active (i.e. control received its screen).
        /// </summary>
        void OnActivate();

        /// <summary>
        /// Called when view-model become inactive (i.e. control moved to another screen).
        /// </summary>
        void OnDeactivate();
    }
}
