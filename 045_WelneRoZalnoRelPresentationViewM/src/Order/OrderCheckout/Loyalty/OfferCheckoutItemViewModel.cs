/*
 * Models one offer row in the checkout list. It holds fixed display data, an applied flag and a
 * selectable flag, each of which notifies when changed. Its toggle command hands the item to the
 * callback given at construction, but only while the item is selectable. Whatever happens next,
 * such as setting the flags on this and other items, is up to the callback's owner.
 */
using System;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Commands;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty
{
    public class OfferCheckoutItemViewModel : ViewModel
    {
        /// <summary>
        /// Receives this item when it is toggled; if null, toggling does nothing.
        /// </summary>
        private readonly Action<OfferCheckoutItemViewModel> _onSelected;

        /// <summary>
        /// Items start selectable until something locks them.
        /// </summary>
        private bool isSelectable = true;

        private bool isApplied;

        public OfferCheckoutItemViewModel(
            string id,
            string name,
            bool isApplied,
            string image,
            DateTime? expirationDate,
            string displayEndDate,
            Action<OfferCheckoutItemViewModel> onSelected)
        {
            Id = id;
            Name = name;
            IsApplied = isApplied;
            Image = image;
            ExpirationDate = expirationDate;
            DisplayEndDate = displayEndDate;

            _onSelected = onSelected;
        }

        public string Id { get; }

        public string Name { get; }

        public bool IsApplied
        {
            get => isApplied;
            set
            {
                if (isApplied == value)
                {
                    return;
                }

                isApplied = value;
                RaisePropertyChanged(nameof(IsApplied));
            }
        }

        public string Image { get; }

        public DateTime? ExpirationDate { get; }

        public string DisplayEndDate { get; }

        public bool IsSelectable
        {
            get => isSelectable;
            set
            {
                if (isSelectable == value)
                {
                    return;
                }

                isSelectable = value;
                // The command property is re-announced so that bindings re-read it when
                // selectability changes.
                RaisePropertyChanged(nameof(ToggleSelectionCommand));
                RaisePropertyChanged(nameof(IsSelectable));
            }
        }

        public string ExpirationDateFormatted
        {
            get
            {
                // A null or empty DisplayEndDate yields null, so no expiry text is shown.
                // ExpirationDate plays no part in this text.
                if (string.IsNullOrEmpty(DisplayEndDate))
                {
                    return null;
                }

                return string.Format(Common.Resources.Strings.Order_Checkout_Offer_Expires, DisplayEndDate);
            }
        }

        public Command ToggleSelectionCommand =>
            CommandProvider.Get(ToggleSelection, null, nameof(ToggleSelectionCommand));

        private void ToggleSelection()
        {
            // Checked when the command runs, so a locked item ignores taps even if a view still
            // executes its command.
            if (IsSelectable)
            {
                _onSelected?.Invoke(this);
            }
        }
    }
}
