/*
 * Builds a view-model tree for one addition category and tracks whether the user's picks meet its
 * min/max choice limits. A category holds either leaf boost items or nested categories; items win
 * when both are present, and only available entries are kept. Leaf items report each selection
 * change to this category's SelectedHandler, which revalidates and then calls the outer changed
 * handler, while nested categories receive that outer handler directly. Cost, calories, boosts and
 * subcategory counts are gathered recursively over the tree, and the dietary-restrictions stream
 * is passed down to every leaf.
 */
using WelneRo.ZalnoRel.Common.Utils;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using AdditionItem = WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.AdditionItem;
using AdditionCategory = WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.AdditionCategory;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts
{
    public class ProductAdditionCategoryItemViewModel : ViewModel, IProductAdditionItem
    {
        /// <summary>
        /// Outer callback for the whole tree: it runs after this category revalidates, and it is
        /// handed unchanged to nested categories.
        /// </summary>
        private readonly Action _additionCategoryChangedHandler;
        private AdditionCategory _additionCategory;
        /// <summary>
        /// Not read here; it is only forwarded so that each leaf item can subscribe to restriction
        /// changes.
        /// </summary>
        private IObservable<IEnumerable<string>> _userDietaryRestrictionsObservable;

        public ProductAdditionCategoryItemViewModel(AdditionCategory additionCategory, Action changedHandler, IObservable<IEnumerable<string>> userDietaryRestrictionsObservable)
        {
            Guard.NotNull(additionCategory, nameof(additionCategory));
            Guard.NotNull(additionCategory.Id, nameof(additionCategory));

            _additionCategory = additionCategory;
            _additionCategoryChangedHandler = changedHandler;
            AdditionItems = new List<IProductAdditionItem>();
            ValidationInlineMessage = new InlineMessageViewModel();
            _userDietaryRestrictionsObservable = userDietaryRestrictionsObservable;

            // Categories is looked at only when Items is null or empty. With neither, the list
            // stays empty and HasSubcategories stays false.
            if (additionCategory.Items?.Any() ?? false)
            {
                // Unavailable items are dropped before wrapping. A leaf whose DefaultProperty is
                // true sets IsSelected in its constructor, which calls SelectedHandler, so
                // validation and the outer handler already run while this list is being filled.
                var additionItemViewModels = additionCategory.Items
                    .Where(c => c.Availability.Available)
                    .Select(CreateBoostItemViewModel);

                AdditionItems.AddRange(additionItemViewModels);
                HasSubcategories = false;
            }
            else if (additionCategory.Categories?.Any() ?? false)
            {
                // Children get the outer handler, not this category's SelectedHandler, so a pick
                // inside a subcategory does not revalidate this level.
                var categoryViewModels = additionCategory.Categories
                    .Where(c => c.Availability.Available)
                    .Select(CreateBoostCategoryViewModel);

                AdditionItems.AddRange(categoryViewModels);
                HasSubcategories = true;
            }

            // Runs after the list is built and shows the text with the Info type; ValidateCategory
            // later switches only the type.
            SetupValidationMessage();
        }

        public long Id => _additionCategory.Id;

        private bool _hasSubcategories;
        public bool HasSubcategories
        {
            get => _hasSubcategories;
            private set
            {
                if (_hasSubcategories == value)
                {
                    return;
                }

                _hasSubcategories = value;
                RaisePropertyChanged(nameof(HasSubcategories));
            }
        }

        public string Name => _additionCategory.Name;
        public bool HasMinRestriction => MinCount.HasValue;

        public bool HasMaxRestriction => MaxCount.HasValue;

        public long? MinCount => _additionCategory?.ChoiceSettings?.MinSelects;

        public long? MaxCount => _additionCategory?.ChoiceSettings?.MaxSelects;

        private List<IProductAdditionItem> _additionItems;
        public List<IProductAdditionItem> AdditionItems
        {
            get => _additionItems;
            private set
            {
                if (Equals(AdditionItems, value))
                {
                    return;
                }
                _additionItems = value;
                RaisePropertyChanged(nameof(AdditionItems));
            }
        }

        private int _selectedItemsCount;
        public int SelectedItemsCount
        {
            get => _selectedItemsCount;
            set
            {
                if (_selectedItemsCount == value)
                {
                    return;
                }
                _selectedItemsCount = value;

                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(SelectedItemsCount));
            }
        }

        /// <summary>
        /// An absent bound is ignored. Example: with Min 1 and Max 3, 0 selected is invalid, 2 is
        /// valid and 4 is invalid; with only Min 2, any count of 2 or more passes.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if ((!HasMinRestriction || SelectedItemsCount >= MinCount.GetValueOrDefault())
                    && (!HasMaxRestriction || SelectedItemsCount <= MaxCount.GetValueOrDefault()))
                {
                    return true;
                }

                return false;
            }
        }

        private bool _isSelected;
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
            }
        }

        private InlineMessageViewModel _validationInlineMessage;
        public InlineMessageViewModel ValidationInlineMessage
        {
            get => _validationInlineMessage;
            private set
            {
                if (Equals(_validationInlineMessage, value))
                {
                    return;
                }

                _validationInlineMessage = value;
                RaisePropertyChanged(nameof(ValidationInlineMessage));
            }
        }

        public static ProductAdditionCategoryItemViewModel CreateFromAdditionCategory(AdditionCategory additionCategory, Action changedHandler, IObservable<IEnumerable<string>> userDietaryRestrictionsObservable)
        {
            return new ProductAdditionCategoryItemViewModel(additionCategory, changedHandler, userDietaryRestrictionsObservable);
        }

        /// <summary>
        /// No text is set when MinCount is null, even if MaxCount has a value. The branch order
        /// lets exactly-one win over the general equal case: 1/1 gives the exactly-one text, 2/2
        /// the equal text with 2, 1/none the at-least-one text, 3/none the minimum text with 3, and
        /// 1/4 the range text with both.
        /// </summary>
        private void SetupValidationMessage()
        {
            if (MinCount.HasValue)
            {
                string validationMessage = string.Empty;

                if (MinCount == 1 && MaxCount == 1)
                {
                    validationMessage = Strings.ProductDetails_Boosts_Validation_EqualToOne;
                }
                else if (MinCount == MaxCount)
                {
                    validationMessage = string.Format(Strings.ProductDetails_Boosts_Equal_Validate_Format_Text, MinCount);
                }
                else if (MinCount == 1 && MaxCount == null)
                {
                    validationMessage = string.Format(Strings.ProductDetails_Boosts_Min_One_Validate_Text);
                }
                else if (MaxCount == null)
                {
                    validationMessage = string.Format(Strings.ProductDetails_Boosts_Min_Validate_Format_Text, MinCount);
                }
                else if (MaxCount != null)
                {
                    validationMessage = string.Format(Strings.ProductDetails_Boosts_Min_And_Max_Validate_Format_Text, MinCount, MaxCount);
                }

                ShowValidationMessage(validationMessage, InlineMessageType.Info);
            }
        }

        private void ShowValidationMessage(string message, InlineMessageType messageType)
        {
            ValidationInlineMessage.ShowMessage(message, messageType);
        }

        /// <summary>
        /// Recursive sum: a leaf adds its cost only when selected, and a category adds the sum of
        /// its own entries.
        /// </summary>
        public double GetCurrentCost()
        {
            return AdditionItems.Sum(i => i.GetCurrentCost());
        }

        public double GetCurrentCalories()
        {
            return AdditionItems.Sum(i => i.GetCurrentCalories());
        }

        /// <summary>
        /// Lazily flattens the tree to its leaf boosts; with subcategories each child is cast and
        /// recursed into, otherwise the direct entries are the leaves.
        /// </summary>
        public IEnumerable<ProductBoostItemViewModel> GetBoosts()
        {
            var additions = HasSubcategories
                ? AdditionItems.Select(i => (i as ProductAdditionCategoryItemViewModel).GetBoosts()).SelectMany(x => x)
                : AdditionItems.Select(i => i as ProductBoostItemViewModel);
            return additions;
        }

        /// <summary>
        /// Counts every category node below this one. Example: two direct subcategories, the first
        /// holding three subcategories of items and the second holding items, give 3 + 0 from
        /// recursion plus 2 direct, so 5. Returns 0 when the direct entries are leaf items.
        /// </summary>
        public int TotalSubcategoriesCount()
        {
            if (HasSubcategories)
            {
                return AdditionItems.Sum(i => (i as ProductAdditionCategoryItemViewModel).TotalSubcategoriesCount()) + AdditionItems.Count;
            }

            return 0;
        }

        private ProductBoostItemViewModel CreateBoostItemViewModel(AdditionItem additionItem)
        {
            return new ProductBoostItemViewModel(Id, additionItem, SelectedHandler, _userDietaryRestrictionsObservable);
        }

        private ProductAdditionCategoryItemViewModel CreateBoostCategoryViewModel(AdditionCategory category)
        {
            return new ProductAdditionCategoryItemViewModel(category, _additionCategoryChangedHandler, _userDietaryRestrictionsObservable);
        }

        /// <summary>
        /// The count and message type are refreshed before the outer handler runs, so listeners see
        /// the current IsValid.
        /// </summary>
        private void SelectedHandler()
        {
            ValidateCategory();
            _additionCategoryChangedHandler.Invoke();
        }

        /// <summary>
        /// Counts selected direct entries only; for a category of subcategories these are children
        /// whose IsSelected was set from outside. IsValid is raised again because the count setter
        /// raises nothing when the number is unchanged.
        /// </summary>
        public bool ValidateCategory()
        {
            SelectedItemsCount = AdditionItems?.Count(x => x.IsSelected) ?? 0;
            var messageType = IsValid ? InlineMessageType.Info : InlineMessageType.Error;
            ValidationInlineMessage.ChangeType(messageType);
            RaisePropertyChanged(nameof(IsValid));

            return IsValid;
        }
    }
}
