/*
 * Carries the menu screen's navigation parameters by keeping each nested parameter object as a
 * serialized string in the inherited Bundle, keyed by the property's own name. Setters serialize
 * the value and store the string. Getters fetch the string and deserialize it again on every
 * access. Only the setters write to the bundle, so a change made to a returned object is stored
 * only when that object is assigned back.
 */
using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Menu
{
    public class MenuParameters : Parameters
    {
        public MapLocationsViewModelParameters MapLocationsParameters
        {
            get => Serializer.Deserialize<MapLocationsViewModelParameters>(Bundle.GetString(null, nameof(MapLocationsParameters)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(MapLocationsParameters));
        }
        public MenuCategoryParameters MenuCategoryParameters
        {
            get => Serializer.Deserialize<MenuCategoryParameters>(Bundle.GetString(null, nameof(MenuCategoryParameters)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(MenuCategoryParameters));
        }
        public ProductDetailsParameters ProductDetailsParameters
        {
            get => Serializer.Deserialize<ProductDetailsParameters>(Bundle.GetString(null, nameof(ProductDetailsParameters)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(ProductDetailsParameters));
        }

        public MenuParameters()
        {
        }
    }
}
