using System.Globalization;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// Reward costs are shown in points, through the app's points format.
    /// </summary>
    public class RewardPointsFormatter : IRewardCostFormatter
    {
        public string Format(double cost)
        {
            return string.Format(Strings.Rewards_PointsFormat, cost.ToString("N0", CultureInfo.CurrentCulture));
        }
    }
}
