/*
 * Drives a screen that lets the user pick a size for one modifier of the current product and
 * returns the choice to the previous screen. InitializeAsync records the modifier id and builds
 * AvailableSizes from the modifier's children. SelectSizeCommand and CancelCommand both end in
 * SetResult, which navigates back with a result code and a ModifierSizeSelectionResult. Cancelling
 * still returns a size when the modifier carries the Add flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Order;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize
{
    public class ProductCustomizationSizeSelectionViewModel : LifecycleViewModelBase<ModifierSizeSelectionParameters>,
        ILifecycleViewModelWithResult<ModifierSizeSelectionResult>
    {
        private readonly INavigationService _navigationService;
        private string _modifierId;
        /// <summary>
        /// True when the target modifier has the Add flag, which turns cancel into picking the
        /// first size.
        /// </summary>
        private bool _setupDefaultValue;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public ProductCustomizationSizeSelectionViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        private string ModifierId
        {
            get => _modifierId;
            set
            {
                if (string.Equals(_modifierId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _modifierId = value;
                RaisePropertyChanged(nameof(SelectSizeCommand));
                RaisePropertyChanged(nameof(CancelCommand));
                RaisePropertyChanged(nameof(ModifierId));
            }
        }

        private bool SetupDefaultValue
        {
            get => _setupDefaultValue;
            set
            {
                if (_setupDefaultValue == value)
                {
                    return;
                }

                _setupDefaultValue = value;
                RaisePropertyChanged(nameof(CancelCommand));
                RaisePropertyChanged(nameof(SetupDefaultValue));
            }
        }

        private IReadOnlyList<ModifierSizeItemViewModel> _availableSizes;
        public IReadOnlyList<ModifierSizeItemViewModel> AvailableSizes
        {
            get => _availableSizes;
            private set
            {
                // For the List built in InitializeSizesList this is reference equality, so each
                // newly built list raises a notification.
                if (Equals(AvailableSizes, value))
                {
                    return;
                }

                _availableSizes = value;
                RaisePropertyChanged(nameof(CancelCommand));
                RaisePropertyChanged(nameof(AvailableSizes));
            }
        }

        public Command<ModifierSizeItemViewModel> SelectSizeCommand =>
            CommandProvider.Get<ModifierSizeItemViewModel>(SelectSizeAction);

        public Command CancelCommand => CommandProvider.Get(CancelAction);

        public override async Task InitializeAsync(ModifierSizeSelectionParameters parameters, bool recreated)
        {
            // Base initialization runs first. Sizes are loaded only when both RequestId and
            // ModifierId are non-empty; otherwise ModifierId and AvailableSizes stay unset.
            await base.InitializeAsync(parameters, recreated);

            if (string.IsNullOrEmpty(parameters?.RequestId) is false)
            {
                if (string.IsNullOrEmpty(parameters?.ModifierId) is false)
                {
                    ModifierId = parameters.ModifierId;
                    var currentInfo = parameters.ProductInfo;
                    InitializeSizesList(currentInfo);
                }

            }

        }

        private void InitializeSizesList(CurrentProductInfo currentInfo)
        {
            // Searches the included modifiers plus every modifier of every available group,
            // matching the id case-insensitively and taking the first hit.
            var result = currentInfo.ProductModifiers.IncludedModifiers?.Modifiers ?? Enumerable.Empty<Modifier>();
            result = result.Concat(currentInfo.ProductModifiers.AvailableModifiers?.SelectMany(m => m.Modifiers) ?? Enumerable.Empty<Modifier>());
            var modifier = result.FirstOrDefault(m => string.Equals(m.Id, ModifierId, StringComparison.OrdinalIgnoreCase));

            SetupDefaultValue = modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.Add);

            // Only ChangeQuantity modifiers get a size list. Child modifiers with the Add flag are
            // dropped, and each remaining item also receives m.HasId evaluated against the
            // parent's id.
            if (modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity))
            {
                var sizes = modifier.Modifiers
                    .Where(m => !m.CustomizationActionKind
                        .HasFlag(CustomizationActionKind.Add))
                    .Select(m => new ModifierSizeItemViewModel(m, modifier, m.HasId(modifier.Id)));
                AvailableSizes = new List<ModifierSizeItemViewModel>(sizes);
            }
        }

        private void SelectSizeAction(ModifierSizeItemViewModel item)
        {
            // Pairs the modifier being changed with the picked size's Id and returns Ok.
            var selectSizeResult = new ModifierSizeSelectionResult
            {
                ModifierToChangeId = ModifierId,
                SelectedModifierId = item.Id
            };

            SetResult(ResultCode.Ok, selectSizeResult);
        }

        private void CancelAction()
        {
            // Example: for an Add modifier whose first size has id S, cancel returns Ok with
            // SelectedModifierId S, or null if no sizes were built. Any other modifier returns
            // Canceled with no result.
            if (SetupDefaultValue)
            {
                var selectSizeResult = new ModifierSizeSelectionResult
                {
                    ModifierToChangeId = ModifierId,
                    SelectedModifierId = AvailableSizes?.FirstOrDefault()?.Id
                };

                SetResult(ResultCode.Ok, selectSizeResult);
                return;
            }

            SetResult(ResultCode.Canceled, null);
        }

        public void SetResult(ResultCode resultCode, ModifierSizeSelectionResult result)
        {
            // Leaves this screen and hands the code and result to the navigation service for the
            // caller.
            _navigationService.NavigateBack(this, resultCode, result);
        }
    }
}
