/*
 * Presents one product in a menu list: name, description, image URLs and id come from the wrapped
 * Product, and the allergen text comes from the user's dietary restrictions. Assigning Model
 * raises change notifications for every property derived from it. Equality and hashing use only
 * the product Id, so two items that wrap different Product objects with the same Id count as
 * equal.
 */
using System.Collections.Generic;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory
{
    public class MenuCategoryProductItemViewModel : ViewModel, IMenuCategoryItemViewModel
    {
        private IList<string> _userDietaryRestrictions;
        private Product _model;

        private Product Model
        {
            get => _model;
            set
            {
                // An equal value returns early, so no notifications are raised when nothing
                // changed.
                if (Equals(_model, value))
                {
                    return;
                }

                _model = value;

                RaisePropertyChanged(nameof(Title));
                RaisePropertyChanged(nameof(Info));
                RaisePropertyChanged(nameof(ImageUrl));
                RaisePropertyChanged(nameof(FullImageUrl));
                RaisePropertyChanged(nameof(Id));
                RaisePropertyChanged(nameof(Allergens));
                RaisePropertyChanged(nameof(WithoutAllergens));
                RaisePropertyChanged(nameof(Model));
            }
        }

        public MenuCategoryProductItemViewModel(Product model, IList<string> userDietaryRestrictions = null)
        {
            Model = model;
            _userDietaryRestrictions = userDietaryRestrictions;
        }

        public string Title => Model.Name;

        public string Info => Model.Description;

        public string ImageUrl => Model.Images.ThumbnailUrl;

        public string FullImageUrl => Model.Images.ImageUrl;

        public long Id => Model.Id;
        
        /// <summary>
        /// Null when no restrictions were passed to the constructor; otherwise it is whatever
        /// ActualRestrictions returns for the product's dietary tags.
        /// </summary>
        public string Allergens => _userDietaryRestrictions?.ActualRestrictions(Model?.DietaryTags); 

        /// <summary>
        /// True when Allergens is null or empty, for example when the item was built without
        /// restrictions.
        /// </summary>
        public bool WithoutAllergens => string.IsNullOrEmpty(Allergens);

        public bool Equals(MenuCategoryProductItemViewModel other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(Id, other.Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact same runtime type, so an instance of a subclass never equals an
            // instance of this class, even with the same Id.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((MenuCategoryProductItemViewModel)obj);
        }

        public override int GetHashCode()
        {
            // Hashes the Id alone, which matches Equals: items that compare equal get the same
            // hash.
            return Id.GetHashCode();
        }
    }
}
