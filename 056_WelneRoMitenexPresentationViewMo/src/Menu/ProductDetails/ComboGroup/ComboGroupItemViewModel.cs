/*
 * Wraps one combo bundle group for display: its id, header, parent id, the product choices built
 * from the group's available items, and an optional inline error. Create is the only way to build
 * one, because the constructor is private, and it gives each product choice the group's own Id as
 * that choice's parent id. SelectProductItem hands a chosen menu item to every product choice, and
 * each choice decides for itself whether the item is its own. ErrorMessage is not stored; it is
 * read from ErrorInlineMessageViewModel, so the two always agree. The view-all command passes the
 * current Id and Header to the callback the caller supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Presentation.Views.InlineMessage;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    public class ComboGroupItemViewModel : ViewModel
    {
         /// <summary>
         /// Callback supplied by the creator, called with the current Id and Header when the
         /// view-all command runs.
         /// </summary>
         private Action<string, string> _navigateToViewAllProductsAction;

         /// <summary>
         /// Getter-only, so bindings always see the same collection instance; the constructor fills
         /// it once from Create's list.
         /// </summary>
         public ObservableCollection<ComboProductItemViewModel> ProductItems { get; } = new ObservableCollection<ComboProductItemViewModel>();

         private ComboGroupItemViewModel(string id, string header, IEnumerable<ComboProductItemViewModel> comboProductItems, string parentId, Action<string, string> navigateToViewAllProductsAction)
         {
             Id = id;
             Header = header;
             ProductItems.AddRange(comboProductItems);
             ParentId = parentId;
             _navigateToViewAllProductsAction = navigateToViewAllProductsAction;
         }

         private string _id;

         public string Id
         {
             get => _id;
             set
             {
                 if (string.Equals(_id, value))
                 {
                     return;
                 }

                 _id = value;

                 // The view-all command sends Id when it runs, so bound views are also told that
                 // the command changed.
                 RaisePropertyChanged(nameof(NavigateToViewAllCommand));

                 RaisePropertyChanged();
             }
         }

         private string _parentId;

         public string ParentId
         {
             get => _parentId;
             set
             {
                 if (string.Equals(_parentId, value))
                 {
                     return;
                 }

                 _parentId = value;

                 RaisePropertyChanged();
             }
         }

         private string _header;

         public string Header
         {
             get => _header;
             set
             {
                 if (string.Equals(_header, value))
                 {
                     return;
                 }

                 _header = value;

                 RaisePropertyChanged(nameof(NavigateToViewAllCommand));

                 RaisePropertyChanged();
             }
         }

         public string ErrorMessage
         {
             // Derived from the inline message view model, giving an empty string when there is no
             // error object.
             get => ErrorInlineMessageViewModel?.Message ?? string.Empty;
             set
             {
                 // Compares against the derived value, so setting an empty string while no error
                 // is shown does nothing.
                 if (string.Equals(ErrorMessage, value))
                 {
                     return;
                 }

                 // Blank or whitespace text removes the message object instead of keeping an empty
                 // one; for example "  " gives null, and the getter then returns "".
                 ErrorInlineMessageViewModel = string.IsNullOrWhiteSpace(value) ? null : new InlineMessageViewModel(value, InlineMessageType.Error);

                 RaisePropertyChanged();
             }
         }

         private InlineMessageViewModel _errorInlineMessageViewModel;

         public InlineMessageViewModel ErrorInlineMessageViewModel
         {
            get => _errorInlineMessageViewModel;
            set
            {
                if (Equals(_errorInlineMessageViewModel, value))
                {
                    return;
                }

                _errorInlineMessageViewModel = value;

                // ErrorMessage is computed from this object, so its binding is refreshed as well.
                RaisePropertyChanged(nameof(ErrorMessage));

                RaisePropertyChanged();
            }
         }

          public Command NavigateToViewAllCommand => CommandProvider.Get(NavigateToViewAll);

          private void NavigateToViewAll() => _navigateToViewAllProductsAction.Invoke(Id, Header);

         /// <summary>
         /// Create Combo Group Item View Model.
         /// </summary>
         /// <param name="comboBundleItem">Combo Bundle Item.</param>
         /// <param name="parentId">Parent Id.</param>
         /// <param name="navigateToViewAllProductsAction">Navigate To View All Products Action.</param>
         /// <returns>ComboGroupItemViewModel</returns>
         public static ComboGroupItemViewModel Create(ComboBundleItem comboBundleItem, string parentId, Action<string, string> navigateToViewAllProductsAction)
         {
             // Each available item becomes a product choice whose parent id is this group's Id,
             // not the parentId passed to this method.
             var items = comboBundleItem.AvailableItems
                 .Select(item =>
                     ComboProductItemViewModel.Create(item, comboBundleItem.Id))
                 .ToList();

             return new ComboGroupItemViewModel(comboBundleItem.Id, comboBundleItem.Name, items, parentId, navigateToViewAllProductsAction);
         }

        public void SelectProductItem(ComboBundleMenuItem comboBundleMenuItem)
        {
            // Every product choice gets the same item and matches it against its own ids; passing
            // null clears every choice.
            foreach (var productItem in ProductItems)
            {
                productItem.SetSelection(comboBundleMenuItem);

                // The error is cleared whether or not any choice matched; with no product choices
                // the loop body never runs and the error stays.
                ErrorMessage = string.Empty;
            }
        }
    }
}
