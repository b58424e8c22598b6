/*
 * An unchangeable pair of a group id and a selected combo menu item; ResetToDefault sends it with
 * both values null.
 */
using WelneRo.Framework.Core.Services.ComboBundle;
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    public class UpdateSelectedItemRequest
    {
        public UpdateSelectedItemRequest(string groupId, ComboBundleMenuItem selectedItem)
        {
            GroupId = groupId;
            SelectedItem = selectedItem;
        }

        public string GroupId { get; }

        public ComboBundleMenuItem SelectedItem { get; }
    }
}
