namespace WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Selection
{
    /// <summary>
    /// Index selector.
    /// </summary>
    public interface IIndexSelection
    {
        /// <summary>
        /// Sets selection index.
        /// </summary>
        void SetIndex(int index);
    }
}
