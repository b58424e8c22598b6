/*
 * Adds bundle state lookup and result reporting to the combo bundle interactor for the view-all
 * screen; both Back and SetResult carry a ViewAllComboProductsResult.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts
{
    using System.Threading.Tasks;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.ComboBundle;

    public interface IViewAllComboProductsInteractor : IComboBundleInteractor
    {
        Task<ComboBundleState> GetComboBundleState();
        void Back(ViewAllComboProductsResult selectedItemResult);

        void SetResult(ResultCode resultCode, ViewAllComboProductsResult result);
    }
}
