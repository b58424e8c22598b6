/*
 * Shows the product picker. InitializeAsync turns each product in the parameters into a row and
 * then appends one cancel row. A tap on any row goes back through the navigation service with a
 * result code and a result. Rows are held as plain ViewModel, so both row types share one list and
 * one command.
 */
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct
{
    /// <summary>
    /// Asks which product to copy from: one row per product, then a cancel row. A product row
    /// returns its product id; the cancel row closes the picker as cancelled.
    /// </summary>
    public class SelectProductViewModel : LifecycleViewModelBase<SelectProductParameters>, ILifecycleViewModelWithResult<SelectProductResult>
    {
        private readonly IMitenexMenuNavigationService _navigationService;

        public SelectProductViewModel(IMitenexMenuNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public ObservableCollection<ViewModel> Items { get; } = new ObservableCollection<ViewModel>();

        public Command<ViewModel> SelectItemCommand => CommandProvider.Get<ViewModel>(SelectItem, null, nameof(SelectItemCommand));

        public override async Task InitializeAsync(SelectProductParameters parameters, bool recreated)
        {
            // The base initialization completes before any row is added.
            await base.InitializeAsync(parameters, recreated);

            // Reading parameters.Items deserializes the bundle again, so the rows come from a
            // fresh list.
            foreach (var item in parameters.Items)
            {
                Items.Add(new SelectProductItemViewModel(item));
            }

            // The cancel row is always last, after every product row.
            Items.Add(new SelectProductCancelItemViewModel());
        }

        public void SetResult(ResultCode resultCode, SelectProductResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        private void SelectItem(ViewModel item)
        {
            // Any item that is not a product row, including the cancel row or null, closes the
            // picker as Canceled with an empty result.
            if (item is SelectProductItemViewModel productItem)
            {
                SetResult(ResultCode.Ok, new SelectProductResult(productItem.ProductId));
            }
            else
            {
                SetResult(ResultCode.Canceled, new SelectProductResult());
            }
        }
    }
}
