/*
 * Contract for sidebar state and navigation requests: a settable selected item, interactions for
 * moving to an item, log in, learn more, sign up and back, and a method that raises change
 * notification on demand.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.SideBar
{
    using System.ComponentModel;
    using FlexiMvvm.ViewModels;

    public interface ISideBarMediator : INotifyPropertyChanged
    {
        SideBarMenuItem SelectedItem { get; set; }

        Interaction<SideBarMenuItem> NavigateToItemInteraction { get; }

        Interaction NavigateToLogInInteraction { get; }
        Interaction NavigateToLearnMoreInteraction { get; }

        Interaction NavigateToSignUpInteraction { get; }

        Interaction NavigateBackInteraction { get; }

        void RaisePropertyChanged();
    }
}
