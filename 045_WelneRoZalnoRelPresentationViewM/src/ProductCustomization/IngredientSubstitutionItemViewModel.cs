/*
 * Represents one ingredient row that can be swapped for one of its listed replacements and later
 * put back. The constructor captures the original ingredient and its replacement list once.
 * ReplaceIngredient and Reset move values between Ingredient and SubstituteIngredient, and each
 * ends by recomputing the dietary restriction text for whatever Ingredient now is. Setters raise
 * change notifications for the computed properties that read them, so bindings on those refresh.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Application.Services.User;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization
{
    public class IngredientSubstitutionItemViewModel : ViewModel
    {
        /// <summary>
        /// Kept from construction so every later refresh checks the current ingredient against the
        /// same user restriction list.
        /// </summary>
        private readonly IList<string> _userDietaryRestrictions;

        public IngredientSubstitutionItemViewModel(Ingredient ingredient, IList<string> userDietaryRestrictions)
        {
            _userDietaryRestrictions = userDietaryRestrictions;
            OriginalIngredient = ingredient;
            Ingredient = ingredient;
            // Taken from the original ingredient only; replacing the ingredient does not change
            // this list.
            Replacements = Ingredient.Replacements;

            RefreshDietaryRestrictions(
                userDietaryRestrictions: _userDietaryRestrictions,
                ingredient: Ingredient);
        }

        public Ingredient OriginalIngredient { get; }

        private Ingredient _ingredient;
        public Ingredient Ingredient
        {
            get => _ingredient;
            private set
            {
                if (Equals(_ingredient, value))
                {
                    return;
                }

                _ingredient = value;

                // Every computed property that reads Ingredient is announced here; DisplayName is
                // raised by both setters because it reads both values.
                RaisePropertyChanged(nameof(ImagePath));
                RaisePropertyChanged(nameof(Name));
                RaisePropertyChanged(nameof(DisplayName));
                RaisePropertyChanged(nameof(Calories));

                RaisePropertyChanged(nameof(Ingredient));
            }
        }

        private Ingredient _substituteIngredient;
        /// <summary>
        /// Holds the ingredient that was current just before the latest ReplaceIngredient call, or
        /// null after construction and Reset; IsReplaced is true exactly when this is non-null.
        /// </summary>
        public Ingredient SubstituteIngredient
        {
            get => _substituteIngredient;
            private set
            {
                if (Equals(_substituteIngredient, value))
                {
                    return;
                }

                _substituteIngredient = value;

                RaisePropertyChanged(nameof(SubstituteIngredientName));
                RaisePropertyChanged(nameof(IsReplaced));
                RaisePropertyChanged(nameof(DisplayName));

                RaisePropertyChanged(nameof(SubstituteIngredient));
            }
        }

        public IList<Ingredient> Replacements { get; }

        private string _dietaryRestrictions;
        public string DietaryRestrictions
        {
            get => _dietaryRestrictions;
            private set => Set(ref _dietaryRestrictions, value);
        }

        private string _dietaryRestrictionsDisplayName;
        public string DietaryRestrictionsDisplayName
        {
            get => _dietaryRestrictionsDisplayName;
            private set => Set(ref _dietaryRestrictionsDisplayName, value);
        }

        public string SubstituteIngredientName => IsReplaced ? string.Format(Strings.Ingredient_Substitution_Replacement_Format, SubstituteIngredient.Name) : null;

        public bool IsReplaced => SubstituteIngredient != null;

        /// <summary>
        /// True only when the list exists and at least one entry is available; a list holding only
        /// unavailable entries gives false.
        /// </summary>
        public bool CanBeReplaced => Replacements != null && Replacements.Count > 0 && Replacements.Any(item => item.Availability.Available);

        public string ImagePath => Ingredient.Image;

        public string Name => Ingredient.Name;

        public string Calories => string.Format(Strings.Calories_Format, Ingredient.Calories);

        /// <summary>
        /// When replaced, the format receives the current ingredient's name first and the previous
        /// one second.
        /// </summary>
        public string DisplayName => IsReplaced
            ? string.Format(Strings.Accessibility_IngredientSubstitution_Substitution_Replaced_Format_Text, Ingredient.Name, SubstituteIngredient.Name)
            : string.Format(Strings.Accessibility_IngredientSubstitution_Substitution_Format_Text, Name);

        public void ReplaceIngredient(Ingredient replacementIngredient)
        {
            // SubstituteIngredient is assigned first so it captures the ingredient being replaced;
            // in the other order both properties would hold the replacement. Two replacements in a
            // row leave the first replacement, not OriginalIngredient, as SubstituteIngredient.
            SubstituteIngredient = Ingredient;
            Ingredient = replacementIngredient;

            RefreshDietaryRestrictions(
                userDietaryRestrictions: _userDietaryRestrictions,
                ingredient: Ingredient);
        }

        public void Reset()
        {
            Ingredient = OriginalIngredient;
            SubstituteIngredient = null;

            RefreshDietaryRestrictions(
                userDietaryRestrictions: _userDietaryRestrictions,
                ingredient: Ingredient);
        }

        private void RefreshDietaryRestrictions(IList<string> userDietaryRestrictions, Ingredient ingredient)
        {
            DietaryRestrictions = userDietaryRestrictions.ActualRestrictions(ingredient.DietaryTags);
            // The shown text is the localized label, a colon and a space, then the restriction
            // string.
            DietaryRestrictionsDisplayName = Strings.Dietary_restrictions + ": " + DietaryRestrictions;
        }
    }
}
