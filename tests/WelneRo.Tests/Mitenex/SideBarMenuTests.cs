/*
 * Tests the side bar view model's header for a member and for a guest. A single class, Fakes,
 * implements all four services the view model takes. Its observables each return one value at
 * once, and every scheduler is Scheduler.Immediate, so everything subscribed during Activate has
 * run before the assertions. Members that are not needed throw NotSupportedException, so any
 * unexpected use fails the test.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Framework.User.Profile;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class SideBarMenuTests
    {
        /// <summary>
        /// Each test sets IsGuest and Balance, which IsGuestAsync and Invoke then return unchanged.
        /// </summary>
        private sealed class Fakes : IUserService, IUserShortProfileService, IGetLoyaltyBalanceChangedCommand, ISchedulerProvider
        {
            public bool IsGuest;
            public LoyaltyBalance Balance;

            public Task<bool> IsGuestAsync() => Task.FromResult(IsGuest);
            public IObservable<UserShortProfile> UserShortInfoChanged => Observable.Return(new UserShortProfile { FirstName = "Ann" });
            public IObservable<LoyaltyBalance> Invoke(bool forceUpdate = true) => Observable.Return(Balance);
            /// <summary>
            /// Immediate schedulers make any work scheduled on them run inline on the calling
            /// thread.
            /// </summary>
            public IScheduler Dispatcher => Scheduler.Immediate;
            public IScheduler TaskPool => Scheduler.Immediate;
            public IScheduler CurrentThread => Scheduler.Immediate;
            public IScheduler Immediate => Scheduler.Immediate;
            public IScheduler NewThread => Scheduler.Immediate;
            public IScheduler ThreadPool => Scheduler.Immediate;
            public IObservable<UserProfile> UserProfileChanged => throw new NotSupportedException();
            public Task ResetPasswordAsync(CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task ForgotPasswordAsync(string email, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<UserProfile> GetProfileAsync(CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<UserProfile> UpdateProfileAsync(UpdateUserProfile updateUserProfile, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task<UserShortProfile> GetShortProfileAsync(bool forceUpdate = false, CancellationToken cancellationToken = default) => throw new NotSupportedException();
            public Task ClearAsync() => throw new NotSupportedException();
        }

        [Fact]
        public async Task Side_bar_header_greets_a_member_by_name_with_points_toward_the_threshold_and_counts_offers_and_rewards()
        {
            var info = new Dictionary<string, string> { ["UnbankedPointsKey"] = "40", ["PointsConversionThresholdKey"] = "100" };
            // The additional info gives 40 points toward a threshold of 100. The balance carries
            // one special offer and one unlockable reward, and RewardsCount is expected to be "2".
            var fakes = new Fakes { Balance = new LoyaltyBalance(new AccountBalance(5, 1, info), new[] { new SpecialOffer(1) }, new[] { new UnlockableReward(2) }) };
            // The same object fills all four service parameters, and the remaining arguments are
            // passed as null.
            var menu = new SideBarMenuViewModel(new SideBarMediator(), null, null, fakes, fakes, fakes, fakes, null);

            // The view model is initialized first, then activated, so the header is filled before
            // the assertions read it.
            await menu.InitializeAsync(false);
            menu.Activate();

            Assert.False(menu.IsGuest);
            Assert.Equal("Welcome, Ann", menu.WelcomeText);
            Assert.Equal("40 of 100 points", menu.HeaderDescriptionText);
            // The loyalty bar gets 40 as a double current value and 100 as the threshold, the same
            // figures shown in the text.
            Assert.Equal((40d, 100), (menu.LoyaltyBar.CurrentValue, menu.LoyaltyBar.Threshold));
            Assert.Equal("2", menu.RewardsCount);
        }

        [Fact]
        public async Task Guest_side_bar_keeps_the_invitation_header_without_points_or_counter()
        {
            // Only IsGuest is set and the balance stays null. The test expects the default welcome
            // text and no rewards counter.
            var fakes = new Fakes { IsGuest = true };
            var menu = new SideBarMenuViewModel(new SideBarMediator(), null, null, fakes, fakes, fakes, fakes, null);

            await menu.InitializeAsync(false);
            menu.Activate();

            Assert.True(menu.IsGuest);
            // A guest sees the resource string as it is, with no first name added.
            Assert.Equal(Strings.Sidebar_Header_Welcome, menu.WelcomeText);
            Assert.Null(menu.RewardsCount);
        }
    }
}
