/*
 * Serves a screen listing combo products: it reads combo bundle state from the shared container
 * and turns the screen's back action into a result on its view model. Initialize must run first,
 * because it stores the view model that Back and SetResult use.
 */
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Mitenex.Presentation.Navigation;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts
{
    public class ViewAllComboProductsInteractor : ComboBundleInteractor, IViewAllComboProductsInteractor
    {
        public ViewAllComboProductsInteractor(IComboBundleContainer comboProductContainer, INavigationService navigationService,
            ISchedulerProvider schedulerProvider) : base(comboProductContainer, navigationService, schedulerProvider)
        {
        }

        /// <summary>
        /// Holds null until Initialize assigns it, so calling Back or SetResult earlier throws a
        /// NullReferenceException.
        /// </summary>
        private ViewAllComboProductsViewModel ViewModel { get; set; } = null!;

        public override void Initialize(System.Action<UpdateSelectedItemRequest> handleSelectedComboBundleMenuItem,
            ILifecycleViewModelWithResultHandler lifecycleViewModel)
        {
            base.Initialize(handleSelectedComboBundleMenuItem, lifecycleViewModel);
            // The cast throws InvalidCastException if the lifecycle view model is not a
            // ViewAllComboProductsViewModel.
            ViewModel = (ViewAllComboProductsViewModel)lifecycleViewModel;
        }

        public virtual async Task<ComboBundleState> GetComboBundleState()
        {
            return await ComboBundleContainer.GetComboBundleStateAsync();
        }

        public virtual void Back(ViewAllComboProductsResult? selectedItemResult)
        {
            // A null result means nothing was chosen, so the screen reports Canceled with an empty
            // result instead of null.
            if (selectedItemResult == null)
            {
                ViewModel.SetResult(ResultCode.Canceled, new ViewAllComboProductsResult());
                return;
            }
            
            ViewModel.SetResult(ResultCode.Ok, selectedItemResult);
        }

        public virtual void SetResult(ResultCode resultCode, ViewAllComboProductsResult result)
        {
            // Navigates back from the stored view model, passing the code and result along.
            NavigationService.NavigateBack(ViewModel, resultCode, result);
        }
    }
}
