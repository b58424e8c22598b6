/*
 * Describes one ingredient row on a product's customization list, which may show that it
 * substitutes another ingredient, and tracks which of the user's dietary restrictions apply to it.
 * Each value from the restrictions observable is reduced against the ingredient's dietary tags by
 * ActualRestrictions and stored in a private string. Changing that string notifies both
 * HasDietaryRestrictions and the string itself. The two ingredient properties are fixed at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails
{
    public class IngredientCustomizationItemViewModel : ViewModel
    {
        public IngredientCustomizationItemViewModel(
            Ingredient ingredient,
            Ingredient replacedIngredient,
            IObservable<IEnumerable<string>> userDietaryRestrictionsObservable)
        {
            // Ingredient is assigned before subscribing because the handler reads
            // Ingredient.DietaryTags. An observable that emits during Subscribe would otherwise
            // run the handler too early.
            Ingredient = ingredient;
            ReplacedIngredient = replacedIngredient;

            userDietaryRestrictionsObservable.Subscribe(OnDietaryRestrictionsChanged);
        }

        public Ingredient Ingredient { get; }

        public Ingredient ReplacedIngredient { get; }

        public string IngredientItemDescription
        {
            get
            {
                if (IsReplaced)
                {
                    return string.Format(Strings.Accessibility_ProductDetails_Substituted_Format_Text,
                        Ingredient.Name, ReplacedIngredient.Name);
                }
                return Ingredient.Name;
            }
        }

        public bool IsReplaced => ReplacedIngredient != null;

        /// <summary>
        /// Unlike IngredientItemDescription, this passes the replaced ingredient's name first and
        /// the new ingredient's name second.
        /// </summary>
        public string ReplacementTitle => IsReplaced
            ? string.Format(Strings.Ingredient_Customization_Replacement_Title_Text, ReplacedIngredient.Name,
                Ingredient.Name)
            : string.Empty;

        /// <summary>
        /// A whitespace-only string counts as no restrictions.
        /// </summary>
        public bool HasDietaryRestrictions => !string.IsNullOrWhiteSpace(UserDietaryRestrictions);

        private string _userDietaryRestrictions;

        private string UserDietaryRestrictions
        {
            get => _userDietaryRestrictions;
            set
            {
                if (string.Equals(_userDietaryRestrictions, value))
                {
                    return;
                }

                _userDietaryRestrictions = value;

                RaisePropertyChanged(nameof(HasDietaryRestrictions));
                RaisePropertyChanged();
            }
        }

        private void OnDietaryRestrictionsChanged(IEnumerable<string> dietaryRestrictions)

        {
            // A null sequence short-circuits the whole chain, ActualRestrictions included, so the
            // stored value becomes null and HasDietaryRestrictions turns false.
            UserDietaryRestrictions = dietaryRestrictions?.ToList().ActualRestrictions(Ingredient.DietaryTags);
        }
    }
}
