using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.AllAdditions
{
    /// <summary>
    /// Carries the chosen additions back from the add-ons list, keyed by the category they belong
    /// to.
    /// </summary>
    public class AllAdditionsResult : Result
    {
        public AllAdditionsResult(long additionCategoryId)
        {
            AdditionCategoryId = additionCategoryId;
        }

        /// <summary>
        /// The addition category id value for this parameter set.
        /// </summary>
        public long AdditionCategoryId
        {
            // An unset key reads back as 0, so 0 cannot be told apart from a missing id.
            get => Bundle.GetLong(default(long), nameof(AdditionCategoryId));
            set => Bundle.SetLong(value, nameof(AdditionCategoryId));
        }

        /// <summary>
        /// The selected addition ids for this parameter set.
        /// </summary>
        public string[] SelectedAdditions
        {
            get => Bundle.GetStringArray(nameof(SelectedAdditions));
            // Stored in the Bundle under its own name; if never set, readers get whatever the
            // Bundle returns for a missing key.
            set => Bundle.SetStringArray(value, nameof(SelectedAdditions));
        }
    }
}
