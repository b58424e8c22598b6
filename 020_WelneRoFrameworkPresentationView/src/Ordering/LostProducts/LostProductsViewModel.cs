/*
 * Shows the product names passed in as parameters, one row per name, and closes with an Ok result.
 * InitializeAsync waits for the base initialization and then fills LostProductItems. Back
 * navigation goes through the general navigation service with an empty LostProductsResult.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Navigation;
using DynamicData;

namespace WelneRo.Framework.Presentation.Views.Ordering.LostProducts
{
    public class LostProductsViewModel : LifecycleViewModelBase<LostProductsParameters>, ILifecycleViewModelWithResult<LostProductsResult>
    {
        private readonly INavigationService _navigationService;

        public ObservableCollection<LostProductsItemViewModel> LostProductItems { get; } = new ObservableCollection<LostProductsItemViewModel>();

        public LostProductsViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public override async Task InitializeAsync(LostProductsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // DynamicData's AddRange appends to the collection and does not replace it. The names
            // keep their order from the parameters, and parameters must not be null here.
            LostProductItems.AddRange(parameters.LostProductList.Select(i => new LostProductsItemViewModel(i)).ToList());
        }
        
        private void NavigateBack()
        {
            // Going back always reports Ok, never Canceled.
            SetResult(ResultCode.Ok, new LostProductsResult());
        }

        public void SetResult(ResultCode resultCode, LostProductsResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }
    }
}
