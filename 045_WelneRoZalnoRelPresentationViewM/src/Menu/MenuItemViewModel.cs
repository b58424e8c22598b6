/*
 * Wraps a menu Category for display and reads Title from its Name and Id from its Id on each
 * access.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Menu
{
    public class MenuItemViewModel : ViewModel
    {
        public MenuItemViewModel(Category category)
        {
            Category = category;
        }

        private Category Category { get; }

        public string Title => Category.Name;

        public string Id => Category.Id;
    }
}
