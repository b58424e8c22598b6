/*
 * Holds the display data for a combo bundle header and switches the combo on or off. The
 * constructor copies ComboBundleInfo through private setters, which raise change notifications
 * only when a value actually differs. Setting the price also derives PriceText. The toggle command
 * calls the injected create function with the bundle id, or the reset function, depending on the
 * current state. IsComboActivated flips only when that call returns true, so a false result leaves
 * the state and the button text unchanged.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    public class ComboGroupHeaderViewModel : ViewModel
    {
        /// <summary>
        /// Both delegates come from the owner and report success as a bool. Only the create
        /// delegate receives the bundle id.
        /// </summary>
        private readonly Func<string, Task<bool>> _createComboBundleFunc;
        private readonly Func<Task<bool>> _resetComboBundleFunc;

        private bool _isComboActivated;
        private string _comboBundleId;
        private ComboBundleType _comboBundleType;
        private string _comboImage;
        private string _header;
        private string _description;
        private double? _comboBundlePrice;
        private string _priceText;

        public ComboGroupHeaderViewModel(ComboBundleInfo comboBundleInfo,
                                         Func<string, Task<bool>> createComboBundleFunc,
                                         Func<Task<bool>> resetComboBundleFunc,
                                         bool isComboActivated = false)
        {
            _createComboBundleFunc = createComboBundleFunc;
            _resetComboBundleFunc = resetComboBundleFunc;
            IsComboActivated = isComboActivated;
            ComboBundleId = comboBundleInfo.Id;
            ComboBundleType = comboBundleInfo.Type;
            ComboImage = comboBundleInfo.Image;
            Header = comboBundleInfo.Name;
            Description = comboBundleInfo.Description;
            ComboBundlePrice = comboBundleInfo.Cost;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; }

        public bool IsComboActivated
        {
            get => _isComboActivated;
            private set
            {
                if (_isComboActivated == value)
                {
                    return;
                }
                _isComboActivated = value;
                // ToggleComboActionText is derived from this flag, so its notification is raised
                // here as well.
                RaisePropertyChanged(nameof(ToggleComboActionText));
                RaisePropertyChanged(nameof(IsComboActivated));
            }
        }

        public string ComboBundleId
        {
            get => _comboBundleId;
            private set
            {
                if (string.Equals(_comboBundleId, value, StringComparison.Ordinal))
                {
                    return;
                }
                _comboBundleId = value;
                RaisePropertyChanged(nameof(ComboBundleId));
            }
        }

        public ComboBundleType ComboBundleType
        {
            get => _comboBundleType;
            private set
            {
                if (Equals(_comboBundleType, value))
                {
                    return;
                }
                _comboBundleType = value;
                RaisePropertyChanged(nameof(ComboBundleType));
            }
        }

        public string ComboImage
        {
            get => _comboImage;
            private set
            {
                if (string.Equals(_comboImage, value, StringComparison.Ordinal))
                {
                    return;
                }
                _comboImage = value;
                RaisePropertyChanged(nameof(ComboImage));
            }
        }

        public string Header
        {
            get => _header;
            private set
            {
                if (string.Equals(_header, value, StringComparison.Ordinal))
                {
                    return;
                }
                _header = value;
                RaisePropertyChanged(nameof(Header));
            }
        }

        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }
                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        public string PriceText
        {
            get => _priceText;
            private set
            {
                if (string.Equals(_priceText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _priceText = value;
                RaisePropertyChanged(nameof(PriceText));
            }
        }

        internal double? ComboBundlePrice
        {
            get => _comboBundlePrice;
            private set
            {
                // Nullable.Equals treats two nulls as equal and compares values otherwise. For
                // example, 4.5 followed by 4.5 changes nothing, and null followed by 4.5 sets the
                // price.
                if (Nullable.Equals(ComboBundlePrice, value))
                {
                    return;
                }
                _comboBundlePrice = value;
                // A price is passed through PriceFormatter and then inserted into the localized
                // format as its only argument. A null price gives an empty string.
                PriceText = _comboBundlePrice.HasValue
                    ? string.Format(Strings.ProductDetails_ComboGroupHeader_PriceFormat, PriceFormatter.FormatPrice(_comboBundlePrice.Value))
                    : string.Empty;
                RaisePropertyChanged(nameof(ComboBundlePrice));
            }
        }

        public string ToggleComboActionText
        {
            get
            {
                // Shows the reset text while the combo is active and the make-it text otherwise.
                return IsComboActivated
                    ? Strings.ProductDetails_ComboGroupHeader_Reset
                    : Strings.ProductDetails_ComboGroupHeader_MakeIt;
            }
        }

        /// <summary>
        /// Looked up from CommandProvider by name on each access, wrapping ToggleComboAsync with a
        /// null second argument.
        /// </summary>
        public Command ToggleComboCommand => CommandProvider.GetForAsync(ToggleComboAsync, null, nameof(ToggleComboCommand));

        private async Task ToggleComboAsync()
        {
            // The branch is decided by the state at the moment the command starts, not after the
            // awaited call finishes.
            if (IsComboActivated)
            {
                await CancelComboAsync();
            }
            else
            {
                await MakeItComboAsync();
            }
        }

        private async Task MakeItComboAsync()
        {
            // The current ComboBundleId is sent. Only a true result marks the combo active.
            var result = await _createComboBundleFunc(ComboBundleId);
            if (result)
            {
                IsComboActivated = true;
            }
        }

        private async Task CancelComboAsync()
        {
            // Only a true result marks the combo inactive; false keeps it active.
            var result = await _resetComboBundleFunc();
            if (result)
            {
                IsComboActivated = false;
            }
        }
    }
}
