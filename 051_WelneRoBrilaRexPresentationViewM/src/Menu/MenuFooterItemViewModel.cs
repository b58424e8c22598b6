/*
 * Marks the footer row of the menu list, using the type name as a fixed Id shared by every footer
 * instance.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.User.Session;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Menu
{
    public class MenuFooterItemViewModel : ViewModel, IMenuItemViewModel
    {
        public string Id => nameof(MenuFooterItemViewModel);
    }
}
