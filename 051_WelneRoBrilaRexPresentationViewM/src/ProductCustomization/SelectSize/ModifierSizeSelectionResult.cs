namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize
{
    using FlexiMvvm.ViewModels;

    /// <summary>
    /// Represents the result of the modifier Size swap.
    /// </summary>
    public class ModifierSizeSelectionResult : Result
    {
        /// <summary>
        /// Gets the id of the modifier that was changed.
        /// </summary>
        public string ModifierToChangeId
        {
            // The null-forgiving operator does not help here: a result built without this id
            // returns null.
            get => Bundle.GetString(null, nameof(ModifierToChangeId)) !;
            set => Bundle.SetString(value, nameof(ModifierToChangeId));
        }

        /// <summary>
        /// Gets the id of the requester selection.
        /// </summary>
        public string? SelectedModifierId
        {
            // Null when the selection was canceled.
            get => Bundle.GetString(null, nameof(SelectedModifierId)) !;
            set => Bundle.SetString(value, nameof(SelectedModifierId));
        }
    }
}
