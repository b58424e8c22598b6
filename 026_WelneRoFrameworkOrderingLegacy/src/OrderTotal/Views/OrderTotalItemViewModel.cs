/*
 * Row of an order total list: a fixed name, an amount text that the owner updates through
 * UpdateAmount, and an optional info command.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Ordering.Legacy.OrderTotal.Views
{
    public sealed class OrderTotalItemViewModel : ViewModel
    {
        private string _amountText = string.Empty;

        public OrderTotalItemViewModel(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            Name = name;
        }

        /// <summary>
        /// Runs the one-argument constructor first, then replaces the do-nothing default
        /// ShowInfoCommand and sets HasInfo. Rows built without a command keep HasInfo false and
        /// the no-op command.
        /// </summary>
        public OrderTotalItemViewModel(string name, Command showInfoCommand) : this(name)
        {
            if (showInfoCommand == null) throw new ArgumentNullException(nameof(showInfoCommand));
            ShowInfoCommand = showInfoCommand;
            HasInfo = true;
        }

        public string Name { get; }

        public string AmountText
        {
            get => _amountText;
            private set
            {
                // The ordinal comparison skips PropertyChanged when the same text is set again;
                // for example, updating "5.00" to "5.00" raises nothing.
                if (string.Equals(_amountText, value, StringComparison.Ordinal)) return;
                _amountText = value;
                RaisePropertyChanged(nameof(AmountText));
            }
        }

        public bool HasInfo { get; }

        public Command ShowInfoCommand { get; } = new RelayCommand(nameof(ShowInfoCommand), () => { });

        public void UpdateAmount(string amountText)
        {
            if (amountText == null) throw new ArgumentNullException(nameof(amountText));
            AmountText = amountText;
        }
    }
}
