/*
 * Wraps a MenuItem for display. Create asks the item for its combo-bundle data and passes it, with
 * id, name and description, to a private constructor. The properties cannot change after that.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.User.Session;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Menu
{
    public class MenuItemViewModel : ViewModel, IMenuItemViewModel
    {
        private MenuItemViewModel(
            string id,
            string title,
            string description = null,
            string comboBundleId = null,
            ComboBundleType comboBundleType = null)
        {
            Id = id;
            Title = title;
            Description = description;
            ComboBundleId = comboBundleId;
            ComboBundleType = comboBundleType;
        }

        public string Id { get; }
        public string Title { get; }
        public string Description { get; }
        /// <summary>
        /// Both parts are required. A blank or whitespace bundle id, or a null bundle type, gives
        /// false.
        /// </summary>
        public bool IsComboProduct => !string.IsNullOrWhiteSpace(ComboBundleId) && !(ComboBundleType is null);
        public string ComboBundleId { get; }
        public ComboBundleType ComboBundleType { get; }

        public static MenuItemViewModel Create(MenuItem menuItem)
        {
            // The out values fill the combo fields, and IsComboProduct decides combo status from
            // them.
            menuItem.IsComboBundle(out var comboBundleId, out var comboBundleType);
            return new MenuItemViewModel(menuItem.Id, menuItem.Name, menuItem.Description, comboBundleId, comboBundleType);
        }
    }
}
