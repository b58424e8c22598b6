/*
 * Holds the side bar state that the view models in this document share through ISideBarMediator: a
 * default item, a selected item, a close-menu interaction and a navigate-to-item interaction.
 * State flows from the side bar view model, which writes the items and raises PropertyChanged
 * through them. Requests flow from the menu panel, which raises the interactions for the side bar
 * view model to act on while it is subscribed.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SideBar
{
    public class SideBarMediator : ObservableObject, ISideBarMediator
    {
        private SideBarMenuItem _defaultItem;
        private SideBarMenuItem _selectedItem;
        /// <summary>
        /// Both interactions exist from construction, so view models can raise them or subscribe to
        /// them without a null check.
        /// </summary>
        private Interaction _closeMenuInteraction = new Interaction();
        private Interaction<SideBarMenuItem> _navigateToItemInteraction = new Interaction<SideBarMenuItem>();

        public SideBarMenuItem DefaultItem
        {
            get
            {
                return _defaultItem;
            }
            set
            {
                // A write of the same value raises nothing. Both view models set Home as the
                // default when they initialize, so only the first of those writes notifies.
                if (_defaultItem == value)
                {
                    return;
                }

                _defaultItem = value;
                RaisePropertyChanged(nameof(DefaultItem));
            }
        }

        public SideBarMenuItem SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // SideBarMenuViewModel copies the selection on every notification from this
                // object, so this guard limits those copies to real changes.
                if (_selectedItem == value)
                {
                    return;
                }

                _selectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public Interaction CloseMenuInteraction
        {
            get
            {
                return _closeMenuInteraction;
            }
            private set
            {
                if (object.Equals(_closeMenuInteraction, value))
                {
                    return;
                }

                _closeMenuInteraction = value;
                RaisePropertyChanged(nameof(CloseMenuInteraction));
            }
        }
        public Interaction<SideBarMenuItem> NavigateToItemInteraction
        {
            get
            {
                return _navigateToItemInteraction;
            }
            private set
            {
                if (object.Equals(NavigateToItemInteraction, value))
                {
                    return;
                }

                _navigateToItemInteraction = value;
                RaisePropertyChanged(nameof(NavigateToItemInteraction));
            }
        }
    }
}
