/*
 * Builds the copy, add and remove action items for a product group. Each pairs a localized title
 * from Strings with an icon name and the callback to run when the action fires. All three route
 * through CreateCustom, which only forwards to TacosProductGroupActionViewModel.Create.
 */
using System;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos
{
    public static class TacosProductGroupActionFactory
    {
        const string CopyIconPath = "ic_copy_24";
        /// <summary>
        /// The add action uses the duplicate icon.
        /// </summary>
        const string AddIconPath = "ic_duplicate_24";
        const string RemoveIconPath = "ic_remove_24";

        public static TacosProductGroupActionViewModel CreateCopyActionItem(Action<TacosProductGroupActionViewModel> action)
        {
            return CreateCustom(Strings.Tacos_ProductGroup_CopyAction, CopyIconPath, action);
        }

        public static TacosProductGroupActionViewModel CreateAddActionItem(Action<TacosProductGroupActionViewModel> action)
        {
            return CreateCustom(Strings.Tacos_ProductGroup_AddAction, AddIconPath, action);
        }

        public static TacosProductGroupActionViewModel CreateRemoveActionItem(Action<TacosProductGroupActionViewModel> action)
        {
            return CreateCustom(Strings.Tacos_ProductGroup_RemoveAction, RemoveIconPath, action);
        }

        private static TacosProductGroupActionViewModel CreateCustom(string title, string imagePath, Action<TacosProductGroupActionViewModel> action)
        {
            return TacosProductGroupActionViewModel.Create(title, imagePath, action);
        }
    }
}
