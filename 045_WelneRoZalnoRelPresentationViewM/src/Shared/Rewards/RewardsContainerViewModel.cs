/*
 * Backs a rewards section that holds a list of reward item view models under a localized title,
 * with a display style, an expand toggle and a view-all action. Every setter returns early on an
 * unchanged value and otherwise raises its change notification. The expand command flips
 * IsExpanded. The view-all command hands navigation to the rewards screen over to the main
 * mediator.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards
{
    public class RewardsContainerViewModel : ViewModel
    {
        private readonly IMainMediator _mainMediator;

        private List<RewardsItemViewModel> _items;
        private string _title;
        private bool _isExpanded;
        private RewardCollectionViewStyle _collectionViewStyle;

        /// <summary>
        /// The title always comes from the resource string, while items and style come from the
        /// caller. All three go through the setters, so any value differing from its field default
        /// already notifies during construction.
        /// </summary>
        public RewardsContainerViewModel(
            IMainMediator mainMediator,
            List<RewardsItemViewModel> items,
            RewardCollectionViewStyle collectionViewStyle)
        {
            _mainMediator = mainMediator;

            Title = Strings.Rewards_Title;
            Items = items;
            CollectionViewStyle = collectionViewStyle;
        }

        public List<RewardsItemViewModel> Items
        {
            get => _items;
            set
            {
                // Equals on two lists compares references. Assigning a new list with the same
                // items therefore still notifies, while changing the current list in place raises
                // nothing.
                if (Equals(Items, value))
                    return;

                _items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded == value)
                    return;

                _isExpanded = value;
                // ExpandButtonPressedCommand is notified as well, so bindings re-read the command
                // whenever the expanded state changes.
                RaisePropertyChanged(nameof(ExpandButtonPressedCommand));
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }

        public RewardCollectionViewStyle CollectionViewStyle
        {
            get => _collectionViewStyle;
            set
            {
                if (_collectionViewStyle == value)
                    return;

                _collectionViewStyle = value;
                RaisePropertyChanged(nameof(CollectionViewStyle));
            }
        }

        public Command ExpandButtonPressedCommand
            => CommandProvider.Get(ExpandButtonPressed);

        public Command ViewAllCommand => CommandProvider.Get(ViewAll);

        private void ViewAll()
        {
            _mainMediator.NavigateToRewards();
        }

        private void ExpandButtonPressed()
        {
            // Each press inverts the state, so collapsed becomes expanded and expanded becomes
            // collapsed.
            IsExpanded = !IsExpanded;
        }
    }
}
