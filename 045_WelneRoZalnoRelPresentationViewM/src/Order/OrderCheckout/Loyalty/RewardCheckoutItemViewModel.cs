/*
 * Models one reward row in the checkout list and works like the offer item. It has fixed display
 * data, an applied flag, a selectable flag, and a toggle command that hands the item to the
 * constructor's callback only while the item is selectable. PointsText formats the unlock cost
 * with a resource pattern.
 */
using System;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Commands;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty
{
    public class RewardCheckoutItemViewModel : ViewModel
    {
        private Action<RewardCheckoutItemViewModel> _onSelected;

        private bool isApplied;

        private bool isSelectable = true;

        public RewardCheckoutItemViewModel(
            string id,
            string name,
            long pointsToUnlock,
            string image,
            bool isApplied,
            Action<RewardCheckoutItemViewModel> onSelected)
        {
            Id = id;
            Name = name;
            PointsToUnlock = pointsToUnlock;
            Image = image;
            // Assigned through the setter, so passing true raises a change notification during
            // construction, because the field starts false.
            IsApplied = isApplied;
            _onSelected = onSelected;
        }

        public string Id { get; }

        public string Name { get; }

        public long PointsToUnlock { get; }

        public string Image { get; }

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
                // The command is re-announced so that bindings re-read it when the item becomes
                // locked or unlocked.
                RaisePropertyChanged(nameof(ToggleSelectionCommand));
                RaisePropertyChanged(nameof(IsSelectable));
            }
        }

        public Command ToggleSelectionCommand =>
            CommandProvider.Get(ToggleSelection, null, nameof(ToggleSelectionCommand));

        /// <summary>
        /// Formatted on each read; PointsToUnlock is fixed, so the text never changes for an item.
        /// </summary>
        public string PointsText =>
            string.Format(Common.Resources.Strings.RewardsList_Pts, PointsToUnlock);

        private void ToggleSelection()
        {
            // A non-selectable reward ignores the tap entirely, and the callback is not called.
            if (IsSelectable)
            {
                _onSelected?.Invoke(this);
            }
        }
    }
}
