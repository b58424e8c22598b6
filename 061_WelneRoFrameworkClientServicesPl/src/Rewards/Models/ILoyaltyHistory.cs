/*
 * A settable property that holds a read-only collection of ILoyaltyEvent entries.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public interface ILoyaltyHistory
    {
        IReadOnlyCollection<ILoyaltyEvent> LoyaltyEvents { get; set; }
    }
}
