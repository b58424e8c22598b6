/*
 * Presents one ingredient paired with a substitute ingredient as a list row. The constructor
 * stores both ingredients and matches the user's dietary restrictions against the ingredient's
 * dietary tags. It also builds a labelled restriction text once. All setters are private and are
 * assigned only in the constructor, so the values stay fixed for the item's lifetime. The
 * read-only display properties are computed from the two ingredients on every read.
 */
using System.Collections.Generic;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientReplacement
{
    public class IngredientReplacementItemViewModel : ViewModel
    {
        public IngredientReplacementItemViewModel(Ingredient subsituteIngridient, Ingredient ingredient,
            IList<string> userDietaryRestrictions)
        {
            Ingredient = ingredient;
            SubsituteIngridient = subsituteIngridient;
            // Restrictions are matched against the DietaryTags of the ingredient argument, not the
            // substitute's. That argument must be non-null because its DietaryTags is read here.
            DietaryRestrictions = userDietaryRestrictions.ActualRestrictions(ingredient.DietaryTags);
            // Joins the localized label and the restrictions with a colon and a space. For
            // example, a label "Diet" and restrictions "Vegan" give "Diet: Vegan".
            DietaryRestrictionsDisplayName = Strings.Dietary_restrictions + ": " + DietaryRestrictions;
        }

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

                // ImagePath, Name, DisplayName and Calories are all computed from Ingredient, so
                // each one gets its own change notification for bound views.
                this.RaisePropertyChanged(nameof(ImagePath));
                this.RaisePropertyChanged(nameof(Name));
                this.RaisePropertyChanged(nameof(DisplayName));
                this.RaisePropertyChanged(nameof(Calories));
                this.RaisePropertyChanged(nameof(Ingredient));
            }
        }

        private Ingredient _ingredient;

        public Ingredient SubsituteIngridient
        {
            get => _subsituteIngridient;

            private set
            {
                if (Equals(_subsituteIngridient, value))
                {
                    return;
                }

                _subsituteIngridient = value;

                // DisplayName combines both names, so it is raised from this setter as well as
                // from the Ingredient setter.
                this.RaisePropertyChanged(nameof(SubsituteIngredientName));
                this.RaisePropertyChanged(nameof(DisplayName));
                this.RaisePropertyChanged(nameof(SubsituteIngridient));
            }
        }

        private Ingredient _subsituteIngridient;

        public string DietaryRestrictions
        {
            get => _dietaryRestrictions;

            private set
            {
                if (string.Equals(_dietaryRestrictions, value))
                {
                    return;
                }

                _dietaryRestrictions = value;
                this.RaisePropertyChanged(nameof(DietaryRestrictions));
            }
        }

        private string _dietaryRestrictions;

        public string DietaryRestrictionsDisplayName
        {
            get => _dietaryRestrictionsDisplayName;

            private set
            {
                if (string.Equals(_dietaryRestrictionsDisplayName, value))
                {
                    return;
                }

                _dietaryRestrictionsDisplayName = value;
                this.RaisePropertyChanged(nameof(DietaryRestrictionsDisplayName));
            }
        }

        private string _dietaryRestrictionsDisplayName;

        public string ImagePath => Ingredient.Image;

        public string Name => Ingredient.Name;

        /// <summary>
        /// Formats the ingredient's numeric calories with the localized calories pattern on each
        /// read.
        /// </summary>
        public string Calories => string.Format(Strings.Calories_Format, Ingredient.Calories);

        public string SubsituteIngredientName => SubsituteIngridient.Name;

        /// <summary>
        /// The substitute name is passed first and this ingredient's name second, so the resource
        /// pattern's {0} and {1} placeholders must follow that order.
        /// </summary>
        public string DisplayName => string.Format(Strings.Accessibility_IngredientReplacement_Replace_Format_Text, SubsituteIngredientName, Name);
    }
}
