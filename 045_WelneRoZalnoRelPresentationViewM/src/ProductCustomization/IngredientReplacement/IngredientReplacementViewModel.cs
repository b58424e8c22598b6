/*
 * Drives a screen for choosing a replacement for one ingredient of a product being customized. On
 * construction it registers itself with the IProductCustomizationMediator. On Initialize it asks
 * the mediator for the ingredient to replace, its replacement options and the user's dietary
 * restrictions, and builds one item view model per available option. Choosing an item records
 * analytics and hands the chosen ingredient back to the mediator, while cancelling is delegated to
 * the mediator. The display properties derived from the substitute read SubstituteIngredient
 * directly, so they depend on Initialize having run.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientReplacement
{
    public class IngredientReplacementViewModel : LifecycleViewModel
    {
        private readonly IProductCustomizationMediator _productCustomizationMediator;

        private Ingredient _substituteIngredient;
        private Ingredient _replacementIngredient;
        private IList<IngredientReplacementItemViewModel> _ingredients;

        public IngredientReplacementViewModel(IProductCustomizationMediator productCustomizationMediator)
        {
            _productCustomizationMediator = productCustomizationMediator;
            // Registration happens in the constructor, so the mediator can reach this instance
            // before Initialize runs.
            _productCustomizationMediator.SetIngredientReplacementViewModel(this);

            // An empty list gives bindings a collection to show before Initialize fills it.
            Ingredients = new List<IngredientReplacementItemViewModel>();
        }

        public Command<IngredientReplacementItemViewModel> ReplaceIngredientCommand =>
            CommandProvider.Get<IngredientReplacementItemViewModel>(ReplaceIngredient);

        public Command CancelReplacementCommand => CommandProvider.Get(CancelReplacement);

        /// <summary>
        /// These getters dereference SubstituteIngredient without a null check, so reading them
        /// before Initialize throws.
        /// </summary>
        public string SubstituteIngredientImage =>
            SubstituteIngredient.Image;

        public string SubstituteIngredientName =>
            SubstituteIngredient.Name;

        /// <summary>
        /// The calorie value is inserted into the localized calories format.
        /// </summary>
        public string SubstituteIngredientCalories =>
            string.Format(Strings.ProductDetails_Calories_Format_Text, SubstituteIngredient.Calories);

        public string SubstituteIngredientNameDisplayName =>
            string.Format(Strings.Accessibility_ProductDetails_CancelReplaced_Format_Text, SubstituteIngredientName);

        public Ingredient SubstituteIngredient
        {
            get => _substituteIngredient;
            private set
            {
                if (Equals(_substituteIngredient, value))
                {
                    return;
                }

                // Every display property derived from the substitute is re-announced, followed by
                // the property itself.
                _substituteIngredient = value;
                RaisePropertyChanged(nameof(SubstituteIngredientImage));
                RaisePropertyChanged(nameof(SubstituteIngredientName));
                RaisePropertyChanged(nameof(SubstituteIngredientNameDisplayName));
                RaisePropertyChanged(nameof(SubstituteIngredientCalories));
                RaisePropertyChanged(nameof(SubstituteIngredient));
            }
        }

        public Ingredient ReplacementIngredient
        {
            get => _replacementIngredient;
            private set
            {
                if (Equals(_replacementIngredient, value))
                {
                    return;
                }

                _replacementIngredient = value;
                // ReplaceIngredientCommand is announced along with it, so bindings re-read the
                // command once a choice is made.
                RaisePropertyChanged(nameof(ReplaceIngredientCommand));
                RaisePropertyChanged(nameof(ReplacementIngredient));
            }
        }

        public IList<IngredientReplacementItemViewModel> Ingredients
        {
            get => _ingredients;
            private set
            {
                // Lists compare by reference, so assigning a new list always notifies, even when
                // its contents match the old one.
                if (Equals(Ingredients, value))
                {
                    return;
                }

                _ingredients = value;
                RaisePropertyChanged(nameof(Ingredients));
            }
        }

        private void ReplaceIngredient(IngredientReplacementItemViewModel item)
        {
            // The substitute's name and the chosen ingredient's name are tracked before the
            // replacement is applied.
            Analytics.Current.TrackProductCustomization(item?.SubsituteIngridient?.Name, item?.Ingredient?.Name);

            // The choice is stored first, so the mediator receives the same ingredient the
            // property now holds.
            ReplacementIngredient = item.Ingredient;
            _productCustomizationMediator.ReplaceIngredient(ReplacementIngredient);
        }

        private void CancelReplacement()
        {
            _productCustomizationMediator.CancelIngredientReplacement();
        }

        public override void Initialize(bool recreated)
        {
            // The base lifecycle setup runs before any state is loaded from the mediator.
            base.Initialize(recreated);

            var replacementItem = _productCustomizationMediator.GetIngredientItemForReplacement();
            var userDietaryRestrictions = _productCustomizationMediator.GetUserDietaryRestrictions();

            SubstituteIngredient = replacementItem.Ingredient;
            // Unavailable options are dropped and the order of the rest is kept. If no option is
            // available, the list is empty. Each item receives the substitute, its own option and
            // the user's dietary restrictions.
            Ingredients = replacementItem.Replacements
                .Where(r => r.Availability.Available)
                .Select(item => new IngredientReplacementItemViewModel(SubstituteIngredient, item, userDietaryRestrictions))
                .ToList();
        }
    }
}
