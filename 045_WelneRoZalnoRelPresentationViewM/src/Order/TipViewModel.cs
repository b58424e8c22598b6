/*
 * Drives a tip picker. SetTipItems builds one item per TipModel and chooses an initial selection,
 * SelectedTipChangeCommand moves the selection, and AddTipCommand validates and submits a typed
 * custom amount. Each choice is reported through the constructor's updateData callback as a
 * TipInfo, holding either a dollar Amount or a Percent depending on TipsType and on whether the
 * item is custom. SetSelectedItem works the other way: it maps an outside dollar amount back onto
 * an item without reporting it. SelectedTip, TipsType and Subtotal are shared state, and percent
 * conversions rely on Subtotal already being set.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Domain.Validators;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order
{
    public class TipViewModel : ViewModel
    {
        private string? _title;
        private string? _customTip;
        private Action<TipInfo> _updateData;
        private double _subtotal;
        private string? _customTipValidationError;
        private TipItemViewModel? _selectedTip;
        private TipValueType _tipsType;

        public TipViewModel(Action<TipInfo> updateData)
        {
            _updateData = updateData;
            TipItems = new ObservableCollection<TipItemViewModel>();
        }

        public ObservableCollection<TipItemViewModel> TipItems { get; }

        public string? Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public string? CustomTip
        {
            get => _customTip;
            set
            {
                if (string.Equals(_customTip, value, StringComparison.Ordinal))
                {
                    return;
                }

                _customTip = value;
                RaisePropertyChanged(nameof(AddTipCommand));
                RaisePropertyChanged(nameof(CustomTip));
            }
        }

        public double Subtotal
        {
            get => _subtotal;
            set
            {
                if (_subtotal == value)
                {
                    return;
                }

                _subtotal = value;
                RaisePropertyChanged(nameof(SelectedTipChangeCommand));
                RaisePropertyChanged(nameof(Subtotal));
            }
        }

        public string? CustomTipValidationError
        {
            get => _customTipValidationError;
            private set
            {
                if (string.Equals(_customTipValidationError, value, StringComparison.Ordinal))
                {
                    return;
                }

                _customTipValidationError = value;
                RaisePropertyChanged(nameof(CustomTipValidationError));
            }
        }

        public Command<TipItemViewModel> SelectedTipChangeCommand
            => CommandProvider.Get<TipItemViewModel>(SelectedTipChangeCommandExecute);

        public Command AddTipCommand
            => CommandProvider.Get(AddTipCommandExecute);

        public bool IsCustomTipSelectionAvailable
            => SelectedTip?.IsCustom ?? false;

        private TipItemViewModel? SelectedTip
        {
            get => _selectedTip;
            set
            {
                if (Equals(_selectedTip, value))
                {
                    return;
                }

                _selectedTip = value;
                RaisePropertyChanged(nameof(SelectedTipChangeCommand));
                RaisePropertyChanged(nameof(AddTipCommand));
                RaisePropertyChanged(nameof(IsCustomTipSelectionAvailable));
                RaisePropertyChanged(nameof(SelectedTip));
            }
        }

        private TipValueType TipsType
        {
            get => _tipsType;
            set
            {
                if (_tipsType == value)
                {
                    return;
                }

                _tipsType = value;
                RaisePropertyChanged(nameof(SelectedTipChangeCommand));
                RaisePropertyChanged(nameof(TipsType));
            }
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetTipItems(IReadOnlyCollection<TipModel> tips, TipValueType tipsType)
        {
            // An empty list returns early and keeps the previous items, tip type and selection.
            if (!tips.Any())
            {
                return;
            }

            TipItems.Clear();
            tips.ToList().ForEach(tip => TipItems.Add(new TipItemViewModel(tip)));

            // TipsType must be set before InitSelectedTip, because RefreshData reads it to decide
            // between reporting an Amount and a Percent.
            TipsType = tipsType;

            InitSelectedTip();
        }

        private void InitSelectedTip()
        {
            // Picks the first item whose model is already flagged as selected, or else the last
            // item. SetTipItems only calls this after adding at least one item, so Last always has
            // an element.
            var selectedTip = TipItems?.FirstOrDefault(s => s.IsSelected) ?? TipItems?.Last();
            if (selectedTip is not null)
            {
                // forceRefresh is true, so the initial choice is reported through the callback
                // even when it is the custom item.
                SetupSelectedTip(selectedTip, true);
            }
        }

        private void SelectedTipChangeCommandExecute(TipItemViewModel selectedTip)
        {
            // A preset item is applied and reported at once. For a custom item, forceRefresh is
            // false: the previous item is only deselected and nothing is reported, because the
            // amount arrives later through AddTipCommand.
            SetupSelectedTip(selectedTip, !selectedTip.IsCustom);

            // At this point SelectedTip is still the previous item, so CustomTip is prefilled from
            // its value. In dollar mode the value is used as is; in percent mode it is converted
            // to dollars against Subtotal. If the custom item was already selected,
            // SetupSelectedTip returned early and its own Value is used.
            if (selectedTip.IsCustom && SelectedTip != null)
            {
                switch (TipsType)
                {
                    case TipValueType.Dollars:
                        CustomTip = SelectedTip.Value.ToString();
                        break;
                    case TipValueType.Percent:
                        CustomTip = DollarPercentConverter.ConvertPercentToDollars(SelectedTip.Value, Subtotal).ToString();
                        break;
                }

                selectedTip.IsSelected = true;
                SelectedTip = selectedTip;
            }
        }

        private void SetupSelectedTip(TipItemViewModel selectedTipItem, bool forceRefresh = false)
        {
            // Items are matched by Title, so tapping the current item does nothing, and two items
            // with the same title count as one.
            if (SelectedTip?.Title == selectedTipItem.Title)
            {
                return;
            }

            if (SelectedTip != null)
            {
                SelectedTip.IsSelected = false;
            }

            // Switching to any item clears a leftover custom-tip error message.
            CustomTipValidationError = string.Empty;

            if (forceRefresh)
            {
                selectedTipItem.IsSelected = true;
                SelectedTip = selectedTipItem;
                RefreshData(selectedTipItem.Value, selectedTipItem.IsCustom);
            }
        }

        public void SetSelectedItem(double tipDollarValue)
        {
            // In percent mode the dollar amount is converted to a percent and rounded to a whole
            // number before lookup, so an amount between presets can land on the nearest whole
            // percent.
            var tipValue = TipsType switch
            {
                TipValueType.Dollars => tipDollarValue,
                _ => Math.Round(DollarPercentConverter.ConvertDollarsToPercent(tipDollarValue, Subtotal))
            };

            var newSelectedTip = FindSelectedTip(tipValue);
            newSelectedTip.IsSelected = true;
            SelectedTip = newSelectedTip;

            // The raw dollar amount is copied into the input only when the resolved item carries
            // the "other" title, for example when no preset matched and the fallback item is the
            // other-amount entry.
            if (SelectedTip.Title == Strings.Tip_Other_Item)
            {
                CustomTip = tipDollarValue.ToString();
            }

            // This path sets SelectedTip directly and skips SetupSelectedTip, so every other item
            // is cleared here by title. No callback is invoked, so only the display changes.
            UnSelectItems(newSelectedTip);
        }

        private TipItemViewModel FindSelectedTip(double tipValue)
        {
            // Values are compared within 0.00001 because they are doubles. When nothing matches,
            // the last item is used.
            var currentTip = TipItems.FirstOrDefault(tip => Math.Abs(tip.Value - tipValue) < 0.00001);
            return currentTip ?? TipItems.Last();
        }

        private void UnSelectItems(TipItemViewModel selectedItem)
        {
            foreach (var item in TipItems)
            {
                if (item.Title == selectedItem.Title)
                {
                    continue;
                }

                item.IsSelected = false;
            }
        }

        private void RefreshData(double tipValue, bool isCustom = false)
        {
            var tipInfo = new TipInfo();

            // Custom values are always dollar amounts, whatever TipsType is. A preset fills Amount
            // in dollar mode and Percent in percent mode, and the other field keeps its default.
            if (isCustom)
            {
                tipInfo.Amount = tipValue;
            }
            else
            {
                switch (TipsType)
                {
                    case TipValueType.Dollars:
                        tipInfo.Amount = tipValue;
                        break;
                    case TipValueType.Percent:
                        tipInfo.Percent = tipValue;
                        break;
                }
            }

            _updateData?.Invoke(tipInfo);
        }

        private void AddTipCommandExecute()
        {
            // Submits only when validation passes and the cleaned text parses as a double. When
            // the selected item is not custom, validation passes but a null or non-numeric
            // CustomTip still sends nothing.
            if (IsCustomTipValid() && double.TryParse(CustomTip, out var customTipValue))
            {
                _updateData.Invoke(new TipInfo { Amount = customTipValue });
            }
        }

        public bool IsCustomTipValid()
        {
            // A preset selection has no typed amount to check, so it counts as valid.
            if (SelectedTip?.IsCustom != true)
            {
                return true;
            }

            // Strips "$" and spaces first and writes the cleaned text back, so "$ 5.50" becomes
            // "5.50" both in the view and for the validator.
            ClearCustomTip();

            var isValid = CustomTipValidator.Validate(CustomTip, out var result);
            CustomTipValidationError = result;
            // The setter skips equal values, so this extra raise makes views re-read the message
            // even when it is unchanged.
            RaisePropertyChanged(nameof(CustomTipValidationError));
            return isValid;
        }

        private void ClearCustomTip()
        {
            CustomTip = CustomTip?.Replace("$", string.Empty)?.Replace(" ", string.Empty);
        }
    }
}
