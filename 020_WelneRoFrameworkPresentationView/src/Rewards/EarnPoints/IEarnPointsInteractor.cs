/*
 * Declares earn points screen actions, bound to a view model through Initialize.
 */
namespace WelneRo.Framework.Presentation.Views.Rewards.EarnPoints
{
    public interface IEarnPointsInteractor
    {
        void Initialize(EarnPointsViewModel viewModel);

        void Back();

        void ScanBarcode();
    }
}
