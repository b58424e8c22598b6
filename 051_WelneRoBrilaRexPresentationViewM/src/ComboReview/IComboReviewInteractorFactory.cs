/*
 * Returns the combo review interactor for a given ComboReviewMode.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    public interface IComboReviewInteractorFactory
    {
        IComboReviewInteractor GetInteractor(ComboReviewMode mode);
    }
}
