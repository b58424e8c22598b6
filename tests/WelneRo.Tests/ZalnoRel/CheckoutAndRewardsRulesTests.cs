using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Extensions;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.RewardsHistory;
using Xunit;
using Platform = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;

namespace WelneRo.Tests.ZalnoRel
{
    public class CheckoutAndRewardsRulesTests
    {
        /// <summary>
        /// The checkout and review price rows as read from the order: a reward outranks a promo code
        /// for the discount heading, the discount shows negative, a zero handoff charge shows empty.
        /// </summary>
        [Theory]
        [InlineData(true, "SAVE", nameof(Strings.OrderPrice_Discount_Header_Reward_Text))]
        [InlineData(false, "SAVE", nameof(Strings.OrderPrice_Discount_Header_Promo_Code_Text))]
        [InlineData(false, null, nameof(Strings.OrderPrice_Discount_Header_Text))]
        public void Checkout_price_rows_come_from_the_order(bool withReward, string promoCode, string headerKey)
        {
            var order = new OrderModel { Subtotal = 10, Discount = 1.5, SalesTax = 0.8, Total = 9.3, PromoCode = promoCode };
            if (withReward)
            {
                order.SetAppliedRewards(new[] { new RewardModel { Id = "r1", IsApplied = true } });
            }

            var price = new OrderPriceViewModel(order, isTipAllowed: false, isDiscountAlwaysAvailable: true, hasTaxesAndFeesDetails: true);

            Assert.Equal(typeof(Strings).GetProperty(headerKey).GetValue(null), price.DiscountHeaderText);
            Assert.Equal(PriceFormatter.FormatPrice(-1.5), price.Discount);
            Assert.Equal(PriceFormatter.FormatPrice(9.3), price.Total);
            Assert.Equal(string.Empty, price.CustomerHandoffCharge);
        }

        /// <summary>
        /// Taking the promo code off the checkout asks the order service to remove the promo code, not the applied reward.
        /// </summary>
        [Fact]
        public void Removing_the_promo_code_removes_the_promo_code_not_the_reward()
        {
            var orderService = SignInAndSignUpScreenTests.Recorder<IOrderService>.Create(out var calls);
            var mediator = new OrderCheckoutMediator(
                new OperationFactory(new SimpleIoc(new ServiceCollection()), SignInAndSignUpScreenTests.Recorder<IErrorHandler>.Create(out _)), orderService);
            var constructor = typeof(OrderCheckoutViewModel).GetConstructors().Single();
            var checkout = constructor.Invoke(constructor.GetParameters().Select(p => p.ParameterType == typeof(IOrderCheckoutMediator) ? mediator
                : typeof(SignInAndSignUpScreenTests.Recorder<>).MakeGenericType(p.ParameterType).GetMethod("Create").Invoke(null, new object[1])).ToArray());

            mediator.RemovePromocode(null);

            Assert.Equal(new[] { nameof(IOrderService.RemovePromoCodeAsync) }, calls.Select(c => c.Name));
            GC.KeepAlive(checkout);
        }

        /// <summary>
        /// The tip picker: loaded with no preset marked, the "other" item is the selection and shows the custom field;
        /// a preset picked then becomes the selection and hides the custom field.
        /// </summary>
        [Fact]
        public void Picked_tip_item_becomes_the_selection()
        {
            var sent = new List<TipInfo>();
            var tip = new TipViewModel(sent.Add);
            tip.SetTipItems(new[] { new TipModel { Value = 15, Title = "15%" }, new TipModel { Title = Strings.Tip_Other_Item, IsCustom = true } },
                TipValueType.Percent);
            Assert.True(tip.IsCustomTipSelectionAvailable);

            tip.SelectedTipChangeCommand.Execute(tip.TipItems[0]);

            Assert.True(tip.TipItems[0].IsSelected);
            Assert.False(tip.IsCustomTipSelectionAvailable);
            Assert.Equal(15, sent.Last().Percent);
        }

        /// <summary>
        /// Rewards history from the profile's loyalty events: only a redemption takes points away.
        /// </summary>
        [Theory]
        [InlineData(Platform.LoyaltyEventType.Redemption, false)]
        [InlineData(Platform.LoyaltyEventType.Checkin, true)]
        [InlineData(Platform.LoyaltyEventType.RewardCredit, true)]
        public void Only_a_redemption_shows_as_points_taken_away(Platform.LoyaltyEventType type, bool adding)
        {
            var history = new Platform.LoyaltyHistory(new[] { new Platform.LoyaltyEvent(DateTime.Today, "Order", "Purchase", type, "10") }).ToDomain();

            var item = RewardsHistoryItemViewModel.Create(history.LoyaltyEvents.Single());

            Assert.Equal(adding, item.IsAddingOperation);
        }
    }
}
