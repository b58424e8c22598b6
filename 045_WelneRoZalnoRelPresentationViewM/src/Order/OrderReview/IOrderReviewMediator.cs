namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderReview
{
    /// <summary>
    /// Interface for allow communication of various controls in Order Review screen.
    /// </summary>
    public interface IOrderReviewMediator
    {
        /// <summary>
        /// Register the review view-model before calling RefreshOrder, which acts on it.
        /// </summary>
        void SetOrderReviewViewModel(OrderReviewViewModel viewModel);

        void RefreshOrder();
    }
}
