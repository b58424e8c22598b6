namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier
{
    using FlexiMvvm.ViewModels;

    /// <summary>
    /// Represents the result of the modifier swap screen.
    /// </summary>
    public class ModifierSwapResult : Result
    {
        /// <summary>
        /// Gets the id of the modifier that was changed.
        /// </summary>
        public string ModifierToChangeId
        {
            // The null-forgiving operator only silences the compiler; a canceled result never sets
            // this key.
            get => Bundle.GetString(null, nameof(ModifierToChangeId)) !;
            set => Bundle.SetString(value, nameof(ModifierToChangeId));
        }

        /// <summary>
        /// Gets the id of the requester selection.
        /// </summary>
        public string? SelectedModifierId
        {
            // Null when the screen was canceled.
            get => Bundle.GetString(null, nameof(SelectedModifierId)) !;
            set => Bundle.SetString(value, nameof(SelectedModifierId));
        }
    }
}
