/*
 * Side bar mediator with change notification, settable default and selected items, and
 * interactions that close the menu and navigate to a SideBarMenuItem.
 */
using System.ComponentModel;
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SideBar
{
    public interface ISideBarMediator : INotifyPropertyChanged
    {
        SideBarMenuItem DefaultItem { get; set; }

        SideBarMenuItem SelectedItem { get; set; }

        Interaction CloseMenuInteraction { get; }

        Interaction<SideBarMenuItem> NavigateToItemInteraction { get; }
    }
}
