/*
 * Wraps one order reward for the list by building its RewardViewModel with the shared select
 * delegate. The card is created once, and later refreshes update it through UpdateModel.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards
{
    public class RewardItemViewModel : ViewModel
    {
        public RewardItemViewModel(WeakFunc<RewardViewModel, Task> applyAction, OrderReward orderReward)
        {
            RewardCardViewModel = new RewardViewModel(applyAction, orderReward);
        }

        public RewardViewModel RewardCardViewModel { get; }
    }
}
