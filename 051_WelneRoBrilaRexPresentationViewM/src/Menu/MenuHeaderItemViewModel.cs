/*
 * Marks the header row of the menu list, using the type name as a fixed Id shared by every header
 * instance.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.User.Session;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Menu
{
    public class MenuHeaderItemViewModel : ViewModel, IMenuItemViewModel
    {
        public string Id => nameof(MenuHeaderItemViewModel);
    }
}
