/*
 * Command exposing loyalty balance changes as an observable stream rather than a task.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;
using System;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public interface IGetLoyaltyBalanceChangedCommand
    {
        IObservable<LoyaltyBalance> Invoke(bool forceUpdate = true);
    }
}
