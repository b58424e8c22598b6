/*
 * Holds the shared side bar state: the selected menu item, which raises a change notification only
 * when it actually changes. It also exposes interactions for navigating to an item, to log in, to
 * learn more, to sign up and back.
 */
using System.ComponentModel;
using Essential.Interfaces;
using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.SideBar
{
    public class SideBarMediator : ObservableObject, ISideBarMediator, INotifyPropertyChanged
    {
        private SideBarMenuItem _sideBarMenuItem;

        public Interaction<SideBarMenuItem> NavigateToItemInteraction { get; } = new Interaction<SideBarMenuItem>();

        public Interaction NavigateToLogInInteraction { get; } = new Interaction();

        public Interaction NavigateToLearnMoreInteraction { get; } = new Interaction();

        public Interaction NavigateToSignUpInteraction { get; } = new Interaction();

        public Interaction NavigateBackInteraction { get; } = new Interaction();

        public SideBarMenuItem SelectedItem
        {
            get => _sideBarMenuItem;
            set
            {
                // Setting the same item again returns early, so listeners see no notification.
                if (_sideBarMenuItem == value)
                {
                    return;
                }

                _sideBarMenuItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Forces a SelectedItem notification without changing the value, which the setter never
        /// does for an equal item.
        /// </summary>
        public void RaisePropertyChanged()
        {
            RaisePropertyChanged(nameof(SelectedItem));
        }
    }
}
