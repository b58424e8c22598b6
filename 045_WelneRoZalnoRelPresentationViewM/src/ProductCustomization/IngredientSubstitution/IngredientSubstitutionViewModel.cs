/*
 * Drives the ingredient list of a product customization. On Initialize it pulls the product, the
 * user's dietary restrictions and any earlier replacements from the shared mediator. It then
 * builds one item per available ingredient and applies those replacements. Selecting a replaceable
 * item records it and asks the mediator to show replacement choices; the chosen ingredient comes
 * back through ReplaceIngredient. Every change of replacement state recomputes total calories and
 * pushes them to the mediator, and Done hands control to the parent, which reads the final id map
 * through GetReplacedIngredients.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Linq;
using System.Collections.Generic;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientSubstitution
{
    public class IngredientSubstitutionViewModel : LifecycleViewModel
    {
        private readonly IProductCustomizationMediator _productCustomizationMediator;
        private readonly IBritefenService _britefenService;
        private IList<string> _userDietaryRestrictions;

        public IngredientSubstitutionViewModel(IProductCustomizationMediator productCustomizationMediator,
            IBritefenService britefenService)
        {
            _productCustomizationMediator = productCustomizationMediator;
            // Registers itself in the constructor so the mediator can route SelectedIngredientItem
            // lookups, ReplaceIngredient calls and GetReplacedIngredients requests here.
            _productCustomizationMediator.SetIngredientSubstitutionViewModel(this);
            _britefenService = britefenService;

            Ingredients = new ObservableCollection<IngredientSubstitutionItemViewModel>();
        }

        public Command<IngredientSubstitutionItemViewModel> SelectIngredientCommand => CommandProvider
            .Get<IngredientSubstitutionItemViewModel>(SelectIngredient);

        public Command ResetIngredientsCommand => CommandProvider.Get(ResetIngredients);

        public Command DoneCommand => CommandProvider.Get(ApplyIngredients);

        public ObservableCollection<IngredientSubstitutionItemViewModel> Ingredients
        {
            get => _ingredients;

            private set
            {
                if (Equals(_ingredients, value))
                {
                    return;
                }

                _ingredients = value;
                this.RaisePropertyChanged(nameof(ResetIngredientsCommand));
                this.RaisePropertyChanged(nameof(Ingredients));
            }
        }

        private ObservableCollection<IngredientSubstitutionItemViewModel> _ingredients;

        public IngredientSubstitutionItemViewModel SelectedIngredientItem
        {
            get => _selectedItem;

            private set
            {
                if (Equals(_selectedItem, value))
                {
                    return;
                }

                _selectedItem = value;
                this.RaisePropertyChanged(nameof(SelectedIngredientItem));
            }
        }

        private IngredientSubstitutionItemViewModel _selectedItem;

        /// <summary>
        /// True once a replacement is applied or initial replacements are set up, and false after a
        /// reset. It is always set through SetReplacingState together with the calorie update.
        /// </summary>
        public bool IsAnyReplaced
        {
            get => _isAnyReplaced;

            private set
            {
                if (_isAnyReplaced == value)
                {
                    return;
                }

                _isAnyReplaced = value;
                this.RaisePropertyChanged(nameof(IsAnyReplaced));
            }
        }

        private bool _isAnyReplaced;

        public Product CustomProduct
        {
            get => _customProduct;

            private set
            {
                if (Equals(_customProduct, value))
                {
                    return;
                }

                _customProduct = value;
                this.RaisePropertyChanged(nameof(DoneCommand));
                this.RaisePropertyChanged(nameof(CustomProduct));
            }
        }

        private Product _customProduct;

        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);

            // Restrictions must be read before the items are created, because each item receives
            // _userDietaryRestrictions when AddRange enumerates the lazy query.
            _userDietaryRestrictions = _productCustomizationMediator.GetUserDietaryRestrictions();
            // Requires the product customization view model to be registered with the mediator and
            // already initialized. Otherwise the mediator returns null and reading Ingredients
            // fails.
            CustomProduct = _productCustomizationMediator.GetCustomizedProduct();

            var items = CreateIngredientItems(CustomProduct.Ingredients);
            Ingredients.AddRange(items);

            // Earlier replacements are applied only after the items exist, since SetupReplacements
            // matches them by the items' ingredient ids.
            var replacements = _productCustomizationMediator.GetInitialReplacements();
            SetupReplacements(replacements);
        }

        public void ReplaceIngredient(Ingredient replacementIngredient)
        {
            // Precondition: an item must first have been picked through SelectIngredientCommand.
            // The mediator calls this method with the user's choice for that item.
            Guard.NotNull(SelectedIngredientItem, nameof(SelectedIngredientItem));

            SelectedIngredientItem.ReplaceIngredient(replacementIngredient);

            // Marks the product as customized and recomputes total calories including the new
            // ingredient.
            SetReplacingState(true);
        }

        public Dictionary<string, string> GetReplacedIngredients()
        {
            // Maps each replaced item's original ingredient id to its current ingredient id, and
            // leaves unreplaced items out. For example, originals A and C swapped to B and D give
            // {A: B, C: D}. Duplicate original ids would make ToDictionary throw.
            return Ingredients
                .Where(item => item.IsReplaced)
                .ToDictionary(originalItem => originalItem.OriginalIngredient.Id,
                    replacement => replacement.Ingredient.Id);
        }

        private void SelectIngredient(IngredientSubstitutionItemViewModel item)
        {
            // Items that cannot be replaced are ignored, so neither the selection nor the
            // replacement screen changes for them.
            if (item.CanBeReplaced)
            {
                SelectedIngredientItem = item;
                _productCustomizationMediator.ShowIngredientReplacements();
            }
        }

        private void ResetIngredients()
        {
            foreach (var item in Ingredients)
            {
                item.Reset();
            }

            // Calories are recomputed after every item is reset. The mediator then clears the
            // parent's replacements and sets its calories back to the product's own Calories
            // value.
            SetReplacingState(false);

            _productCustomizationMediator.ResetReplacements();
        }

        private void ApplyIngredients()
        {
            // The mediator makes the parent view model collect GetReplacedIngredients and navigate
            // back with them as an Ok result.
            _productCustomizationMediator.FinishProductCustomization();
            EngageBritefenEvent();
        }

        private void EngageBritefenEvent()
        {
            // Returns early when no product was loaded.
            if (CustomProduct == null)
            {
                return;
            }

            var customData = new Dictionary<string, object>
            {
                {"productId", CustomProduct.Id},
                {"productName", CustomProduct.Name}
            };
        }

        private IEnumerable<IngredientSubstitutionItemViewModel>
            CreateIngredientItems(IList<Ingredient> ingredients)
        {
            // Unavailable ingredients get no item, so they can neither be selected nor counted in
            // calories.
            return ingredients
                .Where(i => i.Availability.Available)
                .Select(item => new IngredientSubstitutionItemViewModel(item, _userDietaryRestrictions));
        }

        private void SetupReplacements(IDictionary<string, string> replacements)
        {
            // With nothing to apply or no items, this returns before SetReplacingState.
            // IsAnyReplaced then stays false and the initial calories are not recomputed.
            if (replacements.Count < 1 || Ingredients.Count < 1)
            {
                return;
            }

            foreach (var itemViewModel in Ingredients)
            {
                // Replacements are keyed by original ingredient id. For example, {"A": "B"}
                // replaces the item whose Ingredient.Id is "A" with the entry of its Replacements
                // list whose Id is "B". A replacement id not found in that list leaves the item
                // untouched.
                if (replacements.TryGetValue(itemViewModel.Ingredient.Id,
                    out var replacementIngredientId))
                {
                    var replacementIngredient = itemViewModel.Ingredient.Replacements
                        .FirstOrDefault(item => item.Id == replacementIngredientId);

                    if (replacementIngredient != null)
                    {
                        itemViewModel.ReplaceIngredient(replacementIngredient);
                    }
                }
            }

            // Runs once after the loop whenever the map was non-empty, even if no id matched an
            // item.
            SetReplacingState(true);
        }

        private void SetReplacingState(bool state)
        {
            IsAnyReplaced = state;

            var newCalories = CalculateCalories();
            _productCustomizationMediator.UpdateProductCalories(newCalories);
        }

        private double CalculateCalories()
        {
            // Sums the Calories of each item's Ingredient; for example, items of 120 and 80 give
            // 200. The mediator passes that total to the parent as the displayed product calories.
            return Ingredients
                .Select(item => item.Ingredient.Calories)
                .Sum();
        }
    }
}
