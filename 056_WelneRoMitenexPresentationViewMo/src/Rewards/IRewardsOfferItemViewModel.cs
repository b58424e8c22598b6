namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// A row of the rewards offers list: an offer card or the empty state shown instead of them.
    /// </summary>
    public interface IRewardsOfferItemViewModel
    {
    }
}
