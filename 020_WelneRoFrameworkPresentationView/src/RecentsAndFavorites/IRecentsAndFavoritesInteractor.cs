/*
 * Declares the recents and favorites screen actions; Initialize binds a view model with a result
 * handler, and HandleResult accepts a result code and result returned to it.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Ordering.LostProducts;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public interface IRecentsAndFavoritesInteractor
    {
        void Initialize(ILifecycleViewModelWithResultHandler viewModel);

        void Back();

        void EmptyStateExploreMenu();

        void GuestStateSignIn();

        void GuestStateJoinNow();

        void NavigateToOrderReview();

        void NavigateToOrderLostProducts(LostProductsParameters parameters);

        void HandleResult(
            ResultCode resultCode,
            Result result);
    }
}
