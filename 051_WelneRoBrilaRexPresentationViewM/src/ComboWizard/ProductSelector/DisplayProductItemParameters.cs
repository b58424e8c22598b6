/*
 * Holds a top-level item index and an optional child index, both set at construction.
 * ChildItemIndex stays null when no child index is given.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector
{
    public class DisplayProductItemParameters
    {
        public DisplayProductItemParameters(int itemIndex, int? childItemIndex = null)
        {
            ItemIndex = itemIndex;
            ChildItemIndex = childItemIndex;
        }

        public int ItemIndex { get; }

        public int? ChildItemIndex { get; }
    }
}
