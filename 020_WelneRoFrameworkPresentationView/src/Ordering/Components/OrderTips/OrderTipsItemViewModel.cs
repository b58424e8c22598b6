/*
 * Represents one selectable tip option. CreateFromConfig builds one preset item per configured
 * value, followed by a trailing custom item, and marks the selected one. Selecting an item calls
 * back into its owner through a weak action, so items do not keep the owner alive.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FlexiMvvm.Collections;
    using FlexiMvvm.Commands;
    using FlexiMvvm.ViewModels;
    using FlexiMvvm.Weak.Delegates;
    using WelneRo.Framework.Core.Services.Order.Models;
    using WelneRo.Framework.Domain.Utils;
    using WelneRo.Framework.Resources;
    using JetBrains.Annotations;

    [UsedImplicitly]
    public class OrderTipsItemViewModel : ViewModel
    {
        /// <summary>
        /// Weak so items do not root the owner; if the owner has been collected, SelectTip does
        /// nothing.
        /// </summary>
        private readonly WeakAction<OrderTipsItemViewModel> _selectItemWeakAction;
        private Tip _tipValue;
        private string _name;
        private bool _isCustom;
        private bool _isSelected;

        /// <summary>
        /// Private, so items are created only through CreateFromConfig.
        /// </summary>
        private OrderTipsItemViewModel(
            Action<OrderTipsItemViewModel> selectAction, 
            Tip currentTip, 
            string name, 
            bool isCustom)
        {
            _selectItemWeakAction = new WeakAction<OrderTipsItemViewModel>(selectAction);

            TipValue = currentTip;
            Name = name;
            IsCustom = isCustom;

            // Created after Name is set, but IsSelected is assigned later by the object
            // initializer, so the decorator learns of it only through its property-change
            // handling.
            AccessibilityDecorator = new OrderTipsItemAccessibilityDecorator(this);
        }

        public OrderTipsItemAccessibilityDecorator AccessibilityDecorator { get; }
        
        public Tip TipValue
        {
            get => _tipValue;
            private set
            {
                // Tip equality here and in CreateFromConfig decides both change notifications and
                // which item is selected.
                if (Equals(_tipValue, value))
                {
                    return;
                }

                _tipValue = value;
                RaisePropertyChanged(nameof(TipValue));
            }
        }

        public string Name
        {
            get => _name;
            private set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public bool IsCustom
        {
            get => _isCustom;
            private set
            {
                if (_isCustom == value)
                {
                    return;
                }

                _isCustom = value;
                RaisePropertyChanged(nameof(IsCustom));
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
            }
        }

        public Command SelectCommand => CommandProvider.Get(SelectTip);

        private void SelectTip()
        {
            if (_selectItemWeakAction.TryGetTarget(out var target))
            {
                _selectItemWeakAction?.Invoke(target, this);
            }
        }

        /// <summary>
        /// Example: Percent with values 10, 15, 20, default 15 and no current tip gives "10%",
        /// "15%" (selected) and "20%", then an unselected custom item holding Percent 15. A current
        /// tip of Percent 18 selects no preset, so the custom item is selected. Empty Values yields
        /// only the custom item, selected.
        /// </summary>
        public static IReadOnlyCollection<OrderTipsItemViewModel> CreateFromConfig(
            Action<OrderTipsItemViewModel> selectAction,
            TipsConfig tipsConfig, 
            Tip currentTip = null)
        {
            var tipsType = tipsConfig.Type;
            // With no saved tip, the configured default decides which item is selected.
            var currentTipValue = currentTip ?? new Tip(tipsConfig.DefaultValue, tipsType);
            var responseList = new List<OrderTipsItemViewModel>();

            foreach (var value in tipsConfig.Values)
            {
                // Every non-Dollars type is shown as a percentage.
                var itemName = tipsType == TipsType.Dollars
                    ? PriceFormatter.FormatPrice(value)
                    : $"{value}%";

                var tip = new Tip(value, tipsType);
                var vm = new OrderTipsItemViewModel(selectAction, tip, itemName, false)
                {
                    IsSelected = tip.Equals(currentTipValue)
                };
                
                responseList.Add(vm);
            }

            // The custom item carries the current tip so the custom screen can start from it.
            var otherTipItem = new OrderTipsItemViewModel(
                selectAction,
                currentTipValue, 
                Strings.Tips_Other_Text, 
                true)
            {
                IsSelected = responseList.All(t => !t.IsSelected)
            };
            
            responseList.Add(otherTipItem);

            return responseList;
        }
    }
}
