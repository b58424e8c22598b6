/*
 * Immutable holder for a single ingredient name, set once at construction.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails
{
    public class IngredientItemViewModel
    {
        public IngredientItemViewModel(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
