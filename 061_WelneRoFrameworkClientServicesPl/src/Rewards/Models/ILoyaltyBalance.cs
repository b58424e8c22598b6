/*
 * Read-only loyalty view: the IAccountBalance plus read-only collections of rewards and unlockable
 * rewards.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public interface ILoyaltyBalance
    {
        Loyalty.Models.IAccountBalance AccountBalance { get; }
        IReadOnlyCollection<IReward> Rewards { get; }
        IReadOnlyCollection<IUnlockableReward> UnlockableRewards { get; }
    }
}
