/*
 * Drives a screen where the user picks items from one addition category of a product and returns
 * the chosen ids to the previous screen. InitializeAsync loads the product, finds the category by
 * id, shows an informational prompt built from the category's minimum and maximum selection
 * counts, builds one item view model per available addition and preselects the ids passed in. Each
 * item receives SelectedHandler as its callback, which recounts selections and switches the inline
 * message between info and error according to IsValid. ApplyChanges sends the selected ids, with
 * the category id, back through navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Collections;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.AllAdditions
{
    public class AllAdditionsViewModel : LifecycleViewModel<AllAdditionsParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResult<AllAdditionsResult>
    {
        #region Fields

        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IMenuService _menuService;

        /// <summary>
        /// Set from the navigation parameters in InitializeAsync and must be assigned before
        /// SetupOriginalAdditions runs, since that method wraps it for every item.
        /// </summary>
        private IList<string> _userDietaryRestrictions;
        private InlineMessageViewModel _validationInlineMessage;
        private Product _product;
        private AdditionCategory _additionCategory;
        private ObservableCollection<ProductBoostItemViewModel> _additions;
        /// <summary>
        /// Cached count of selected items, written only by SelectedHandler; IsValid reads it rather
        /// than counting Additions itself.
        /// </summary>
        private int _selectedItemsCount;

        #endregion

        #region ActivityIndicatorViewModel - Properties

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        #endregion

        #region Constructors

        public AllAdditionsViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            IInAppNotificationService inAppNotificationService,
            IMenuService menuService)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _inAppNotificationService = inAppNotificationService;
            _menuService = menuService;

            Additions = new ObservableCollection<ProductBoostItemViewModel>();
            ValidationInlineMessage = new InlineMessageViewModel();
        }

        #endregion

        #region Command - Properties

        public Command<ProductBoostItemViewModel> SelectAdditionCommand => CommandProvider.Get<ProductBoostItemViewModel>(SelectAddition);

        public Command ApplyChangesCommand => CommandProvider.Get(ApplyChanges);

        #endregion

        #region Properties

        public InlineMessageViewModel ValidationInlineMessage
        {
            get => _validationInlineMessage;
            private set => Set(ref _validationInlineMessage, value);
        }

        private Product Product
        {
            get => _product;
            set => Set(ref _product, value);
        }

        public string AdditionCategoryName => AdditionCategory?.Name;

        private AdditionCategory AdditionCategory
        {
            get => _additionCategory;
            set
            {
                if (Equals(_additionCategory, value))
                {
                    return;
                }

                _additionCategory = value;

                // MinCount, MaxCount, their Has flags, IsValid and the category name all derive
                // from the category, so each is announced here when it changes.
                RaisePropertyChanged(nameof(ApplyChangesCommand));
                RaisePropertyChanged(nameof(AdditionCategoryName));
                RaisePropertyChanged(nameof(MinCount));
                RaisePropertyChanged(nameof(HasMinRestriction));
                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(MaxCount));
                RaisePropertyChanged(nameof(HasMaxRestriction));

                RaisePropertyChanged(nameof(AdditionCategory));
            }
        }

        public ObservableCollection<ProductBoostItemViewModel> Additions
        {
            get => _additions;
            set
            {
                if (Equals(_additions, value))
                {
                    return;
                }

                _additions = value;

                // Only replacing the collection raises these; SetupOriginalAdditions fills the
                // existing collection instead of replacing it, so this setter is not involved
                // there.
                RaisePropertyChanged(nameof(ApplyChangesCommand));

                RaisePropertyChanged(nameof(Additions));
            }
        }

        public bool HasMinRestriction => MinCount.HasValue;

        public bool HasMaxRestriction => MaxCount.HasValue;

        /// <summary>
        /// Both limits come from the category's choice settings and are null when the category, its
        /// settings or the limit itself is missing.
        /// </summary>
        public long? MinCount => AdditionCategory?.ChoiceSettings?.MinSelects;

        public long? MaxCount => AdditionCategory?.ChoiceSettings?.MaxSelects;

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

        public bool IsValid
        {
            get
            {
                var count = SelectedItemsCount;

                // A missing limit imposes nothing on its side. With MinCount 2 and MaxCount 4, a
                // count of 1 or 5 is invalid and 2 through 4 is valid; with neither limit every
                // count, including zero, is valid.
                return (!HasMinRestriction || count >= MinCount) && (!HasMaxRestriction || count <= MaxCount);
            }
        }

        #endregion

        #region ViewModel - Lifecycle

        public override async Task InitializeAsync(AllAdditionsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            // Stored before the load so the item view models built on success can use it.
            _userDietaryRestrictions = parameters.UserDietaryRestrictions;

            // The product is fetched through the operation factory, which adds a loading
            // notification with a delay of 700; everything inside OnSuccess runs only after a
            // successful fetch.
            await _operationFactory.Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(cancellationToken => _menuService.GetProductAsync(parameters.RestaurantId, parameters.ProductId))
                .OnSuccess(product =>
                {
                    Product = product;
                    if (Product != null)
                    {
                        // The category is matched by id among the product's additions; if none
                        // matches it stays null, MinCount is null and no prompt is shown.
                        AdditionCategory = Product.Additions?.FirstOrDefault(item => item.Id.Equals(parameters.AdditionCategoryId));

                        // The prompt is shown only when a minimum exists; a maximum alone produces
                        // no message.
                        if (MinCount != null)
                        {
                            var promptText = string.Empty;
                            // Cases are tried in order: limits of 1 and 1 use the fixed
                            // single-choice text; equal limits such as 3 and 3 use the equal
                            // format with 3; minimum 1 with no maximum uses its fixed text; any
                            // other minimum without a maximum uses the minimum format; and, for
                            // example, 2 and 4 reach the last branch with both numbers.
                            if (MinCount == 1 && MaxCount == 1)
                            {
                                promptText = Strings.ProductDetails_Boosts_Validation_EqualToOne;
                            }
                            else if (MinCount == MaxCount)
                            {
                                promptText = string.Format(Strings.ProductDetails_Boosts_Equal_Validate_Format_Text, MinCount);
                            }
                            else if (MinCount == 1 && MaxCount == null)
                            {
                                promptText = string.Format(Strings.ProductDetails_Boosts_Min_One_Validate_Text);
                            }
                            else if (MaxCount == null)
                            {
                                promptText = string.Format(Strings.ProductDetails_Boosts_Min_Validate_Format_Text, MinCount);
                            }
                            else if (MaxCount != null)
                            {
                                promptText = string.Format(Strings.ProductDetails_Boosts_Min_And_Max_Validate_Format_Text, MinCount, MaxCount);
                            }

                            // Starts as info; SelectedHandler later switches the type to error
                            // while the selection count is out of range.
                            ShowValidationMessage(promptText, InlineMessageType.Info);
                        }
                        
                        // Items must exist before preselection, because SetupAdditions only marks
                        // items already in Additions.
                        SetupOriginalAdditions(AdditionCategory);

                        if (parameters.SelectedAdditions != null)
                        {
                            SetupAdditions(parameters.SelectedAdditions);
                        }
                    }
                })
                .ExecuteAsync();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Toggles the item's selection and pushes an accessibility announcement of the add or
        /// removal with the item's name.
        /// </summary>
        private void SelectAddition(ProductBoostItemViewModel addition)
        {
            if (addition.IsSelected)
            {
                addition.IsSelected = false;
                _inAppNotificationService.PushAnnouncement(string.Format(Strings.Accessibility_BoostInfo_Remove_Boost_Format_Text, addition.Name));
            }
            else
            {
                addition.IsSelected = true;
                _inAppNotificationService.PushAnnouncement(string.Format(Strings.Accessibility_BoostInfo_Add_Boost_Format_Text, addition.Name));
            }
        }
        
        private void ShowValidationMessage(string message, InlineMessageType messageType)
        {
            ValidationInlineMessage.ShowMessage(message, messageType);
        }

        /// <summary>
        /// Every item gets the same category id, the same selection callback and the restriction
        /// observable passed in.
        /// </summary>
        private ProductBoostItemViewModel CreateBoostItemViewModel(AdditionItem additionItem, IObservable<IEnumerable<string>> dietaryRestrictionsObservable)
        {
            // Each item keeps its addition item's own id; the category id goes in as CategoryId.
            return new ProductBoostItemViewModel(
                categoryId: AdditionCategory.Id,
                additionItem: additionItem,
                selectedHandler: SelectedHandler,
                userDietaryRestrictionsObservable: dietaryRestrictionsObservable);
        }

        private void SelectedHandler()
        {
            // Recounts from all items rather than adjusting by one, so the count matches the items
            // however many changed.
            SelectedItemsCount = Additions?.Count(x => x.IsSelected) ?? 0;
            var messageType = IsValid ? InlineMessageType.Info : InlineMessageType.Error;
            ValidationInlineMessage.ChangeType(messageType);
            RaisePropertyChanged(nameof(IsValid));
        }

        private void SetupOriginalAdditions(AdditionCategory category)
        {
            // One observable emitting the fixed restriction list is shared by all items created
            // here.
            var dietaryRestrictionsObservable = Observable.Return(_userDietaryRestrictions);
            // Unavailable items are dropped, so they never appear and cannot be preselected.
            var items = category.Items
                .Where(c => c.Availability.Available)
                .Select(item => CreateBoostItemViewModel(item, dietaryRestrictionsObservable));

            Additions.AddRange(items);
        }

        /// <summary>
        /// Only turns selection on; ids not found among Additions are ignored, and items not listed
        /// keep their current state.
        /// </summary>
        private void SetupAdditions(string[] options)
        {
            foreach (var item in Additions)
            {
                if (options.Contains(item.Id))
                {
                    item.IsSelected = true;
                }
            }
        }

        private List<ProductBoostItemViewModel> GetSelectedAdditions()
        {
            return Additions.Where(item => item.IsSelected).ToList();
        }

        private void ApplyChanges()
        {
            // Ids come out in Additions order, not in the order the user selected them.
            var additions = GetSelectedAdditions().Select(item => item.Id).ToArray();
            // The category id travels with the ids so the receiver knows which category they
            // belong to.
            var result = new AllAdditionsResult(AdditionCategory.Id)
            {
                SelectedAdditions = additions
            };

            SetResult(FlexiMvvm.ViewModels.ResultCode.Ok, result);
        }

        /// <summary>
        /// Hands the result back by navigating away from this view model; ApplyChanges calls it
        /// with Ok.
        /// </summary>
        public void SetResult(ResultCode resultCode, AllAdditionsResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        #endregion
    }
}
