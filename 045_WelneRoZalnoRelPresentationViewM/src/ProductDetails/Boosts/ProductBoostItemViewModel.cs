/*
 * Wraps one addition item as a selectable boost inside a category, exposing its name, image, cost
 * and calories plus display texts built once at construction. Every change of IsSelected calls the
 * handler supplied by the owning category, and the selection decides the cost and calories this
 * item contributes. It subscribes to a stream of the user's dietary restrictions and keeps a
 * restrictions string, built from that stream and the item's dietary tags, whose non-blank value
 * flags the item.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using AdditionItem = WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.AdditionItem;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts
{
    public class ProductBoostItemViewModel : ViewModel, IProductAdditionItem
    {
        private readonly Action _selectedHandler;
        private bool _isSelected;

        public ProductBoostItemViewModel(
            long categoryId, 
            AdditionItem additionItem, 
            Action selectedHandler, 
            IObservable<IEnumerable<string>> userDietaryRestrictionsObservable)
        {
            Guard.NotNull(additionItem, nameof(additionItem));
            Guard.NotNull(additionItem.Id, nameof(additionItem));

            AdditionItem = additionItem;
            _selectedHandler = selectedHandler;

            CategoryId = categoryId;
            // A cost whose absolute value is under 0.00001 counts as free and gives an empty text;
            // any other cost, negative ones included, is formatted into the increase template.
            CostIncreaseText = Math.Abs(Cost) < 0.00001 
                ? string.Empty 
                : string.Format(Strings.ProductDetails_Boosts_PriceIncrease_Text, PriceFormatter.FormatPrice(Cost));
            // Calories are shown only when present and at least 0.00001; null, zero and negative
            // values give an empty text.
            CaloriesText = Calories != null && Calories >= 0.00001 
                ? string.Format(Strings.Calories_Format, Calories) 
                : string.Empty;
            // _isSelected starts false, so only a default-selected item changes state here, and
            // that change already calls the owning category's handler during construction.
            IsSelected = AdditionItem.DefaultProperty;

            // When the stream is null, no restriction data ever arrives and HasDietaryRestrictions
            // stays false.
            userDietaryRestrictionsObservable?.Subscribe(OnDietaryRestrictionsChanged);
        }

        private AdditionItem _additionItem;
        public AdditionItem AdditionItem
        {
            get => _additionItem;
            // Every derived property is raised because Id, Name, Cost and the rest read straight
            // from the item.
            private set
            {
                if (Equals(_additionItem, value))
                {
                    return;
                }
                _additionItem = value;
                RaisePropertyChanged(nameof(Id));
                RaisePropertyChanged(nameof(ImageUrl));
                RaisePropertyChanged(nameof(Name));
                RaisePropertyChanged(nameof(Cost));
                RaisePropertyChanged(nameof(Calories));
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(AdditionItem));
            }
        }

        private long _categoryId;
        public long CategoryId
        {
            get => _categoryId;
            private set
            {
                if (_categoryId == value)
                {
                    return;
                }

                _categoryId = value;
                RaisePropertyChanged(nameof(CategoryId));
            }
        }

        public string Id => AdditionItem.Id;

        public string ImageUrl => AdditionItem.Image;

        public string Name => AdditionItem.Name;

        public double Cost => AdditionItem.Cost;

        public double? Calories => AdditionItem.Calories;

        public string Description => AdditionItem.Description;

        public bool HasDietaryRestrictions => !string.IsNullOrWhiteSpace(UserDietaryRestrictions);

        private string _userDietaryRestrictions;
        private string UserDietaryRestrictions
        {
            get => _userDietaryRestrictions;
            set
            {
                if (string.Equals(_userDietaryRestrictions, value, StringComparison.Ordinal))
                {
                    return;
                }

                _userDietaryRestrictions = value;
                RaisePropertyChanged(nameof(HasDietaryRestrictions));
                RaisePropertyChanged(nameof(UserDietaryRestrictions));
            }
        }

        private string _costIncreaseText;
        public string CostIncreaseText
        {
            get => _costIncreaseText;
            private set
            {
                if (string.Equals(_costIncreaseText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _costIncreaseText = value;
                RaisePropertyChanged(nameof(CostIncreaseText));
            }
        }

        private string _caloriesText;
        public string CaloriesText
        {
            get => _caloriesText;
            private set
            {
                if (string.Equals(_caloriesText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _caloriesText = value;
                RaisePropertyChanged(nameof(CaloriesText));
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));

                // Notify the container that the current boost state has changed.
                _selectedHandler.Invoke();
            }
        }

        public double GetCurrentCalories()
        {
            // An unselected item contributes nothing, and a selected item with null calories
            // contributes 0.
            return !IsSelected ? 0 : Calories ?? 0;
        }

        public double GetCurrentCost()
        {
            return !IsSelected ? 0 : Cost;
        }

        /// <summary>
        /// A null sequence sets the string to null, which HasDietaryRestrictions treats as none.
        /// HasDietaryRestrictions is raised here too, since the setter raises nothing when the
        /// string is unchanged.
        /// </summary>
        private void OnDietaryRestrictionsChanged(IEnumerable<string> restrictions)
        {
            UserDietaryRestrictions = restrictions?.ToList().ActualRestrictions(AdditionItem.DietaryTags);
            RaisePropertyChanged(nameof(HasDietaryRestrictions));
        }
    }
}
