/*
 * Backs the side bar menu panel: it shows the selected item, turns taps into requests on the
 * shared ISideBarMediator, and opens catering and legal pages through ILinkOutService. No
 * navigation happens here. NavigateToItemCommand records analytics and raises the mediator's
 * navigate interaction. The side bar view model, while subscribed, performs the navigation and
 * writes the mediator's SelectedItem. While this view model is active, it listens to mediator
 * property changes and copies that selection into its own state, so the highlight follows
 * navigation started from either view model.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Application.Services.LinksOut;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SideBar
{
    public class SideBarMenuViewModel : LifecycleViewModelBase
    {
        private readonly ISideBarMediator _sideBarMediator;
        private readonly ILinkOutService _linkOutService;
        private IDisposable _propertyChangedSubscription;

        public SideBarMenuViewModel(ISideBarMediator sideBarNavigationMediator, ILinkOutService linkOutService) : base()
        {
            _sideBarMediator = sideBarNavigationMediator;
            _linkOutService = linkOutService;
        }

        /// <summary>
        /// Kept in the view model State rather than a field, and read back as None when nothing is
        /// stored. It is written only by Initialize and by the mediator change handler, so it
        /// always mirrors the mediator.
        /// </summary>
        public SideBarMenuItem SelectedItem
        {
            get
            {
                return State.GetEnum(SideBarMenuItem.None);
            }
            private set
            {
                if (SelectedItem == value)
                {
                    return;
                }

                State.SetEnum(value);
                // The command is announced as changed along with the selection, so bindings on
                // NavigateToItemCommand are re-read when the highlight moves.
                RaisePropertyChanged(nameof(NavigateToItemCommand));
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public Command<SideBarMenuItem> NavigateToItemCommand
        {
            get
            {
                return CommandProvider.Get<SideBarMenuItem>(NavigateToItem);
            }
        }

        public Command ShowInterestedInCateringCommand
        {
            get
            {
                return CommandProvider.GetForAsync(ShowInterestedInCateringAsync);
            }
        }

        public Command ShowPrivacyPolicyCommand
        {
            get
            {
                return CommandProvider.GetForAsync(ShowPrivacyPolicyAsync);
            }
        }

        public Command ShowTermsAndConditionsCommand
        {
            get
            {
                return CommandProvider.GetForAsync(ShowTermsAndConditionsAsync);
            }
        }

        public Command ShowConsumerPrivacyActCommand
        {
            get
            {
                return CommandProvider.GetForAsync(ShowConsumerPrivacyActAsync);
            }
        }

        public Command ShowDoNotSellInfoCommand
        {
            get
            {
                return CommandProvider.GetForAsync(ShowDoNotSellInfoAsync);
            }
        }

        public Command CloseMenuCommand
        {
            get
            {
                return CommandProvider.Get(CloseMenu);
            }
        }

        private void CloseMenu()
        {
            _sideBarMediator.CloseMenuInteraction.RaiseRequested();
        }

        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);

            // Setting Home when it is already the default raises no notification, because the
            // mediator ignores writes of the same value.
            _sideBarMediator.DefaultItem = SideBarMenuItem.Home;
            SelectedItem = _sideBarMediator.SelectedItem;
        }

        private void NavigateToItem(SideBarMenuItem item)
        {
            TrackMenuItemNavigation(item);

            _sideBarMediator.NavigateToItemInteraction.RaiseRequested(item);
        }

        /// <summary>
        /// Runs for any mediator property, DefaultItem included. When the selection has not
        /// changed, the assignment does nothing because of the guard in the SelectedItem setter.
        /// </summary>
        private void SideBarNavigationMediator_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SelectedItem = _sideBarMediator.SelectedItem;
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // The subscription lasts only from OnActivate to OnDeactivate, so the selection is
            // synced only while this view model is active.
            _propertyChangedSubscription = _sideBarMediator.PropertyChangedWeakSubscribe(SideBarNavigationMediator_PropertyChanged);
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();

            _propertyChangedSubscription?.Dispose();
            _propertyChangedSubscription = null;
        }

        private async Task ShowInterestedInCateringAsync()
        {
            await _linkOutService.ShowCateringAsync();
        }

        private async Task ShowPrivacyPolicyAsync()
        {
            await _linkOutService.ShowPrivacyPolicyAsync();
        }

        private async Task ShowTermsAndConditionsAsync()
        {
            await _linkOutService.ShowTermsAndConditionsAsync();
        }

        private async Task ShowConsumerPrivacyActAsync()
        {
            await _linkOutService.ShowCaliforniaPrivacyNoticeAsync();
        }

        private async Task ShowDoNotSellInfoAsync()
        {
            await _linkOutService.ShowDoNotSellPersonalInformationAsync();
        }

        /// <summary>
        /// SelectedItem is read before the interaction is raised, so it is still the previous item.
        /// For example, with Home selected, tapping Rewards tracks Home then Rewards.
        /// </summary>
        private void TrackMenuItemNavigation(SideBarMenuItem item)
        {
            Analytics.Current.TrackNavigationByItems(SelectedItem.ToString(), item.ToString());
        }
    }
}
