/*
 * Checks the field rules of the custom-tip and contact-info validators, and how
 * OrderTotalViewModel derives its totals and flags from orders pushed through an observable. The
 * view models are built with null for their first dependency, so only their text inputs and the
 * pushed order affect the results.
 */
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTotal;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo;
using Xunit;

namespace WelneRo.Tests.ViewModels
{
    public class FrameworkViewModelRulesTests
    {
        [Theory]
        [InlineData("", true)]
        [InlineData("2.5", true)]
        [InlineData("-1", false)]
        [InlineData("abc", false)]
        public void Custom_tip_is_empty_or_a_number_not_below_zero(string tip, bool valid)
        {
            // The validator passed in here is not the one asserted on: a separate instance
            // validates the view model below.
            var viewModel = new CustomTipsViewModel(null, new CustomTipValidator());
            viewModel.TipsTextInputViewModel.Text = tip;

            Assert.Equal(valid, new CustomTipValidator().Validate(viewModel).IsValid);
        }

        [Theory]
        [InlineData("(555) 123-4567", "a@b.com", true)]
        [InlineData("555 123 456", "a@b.com", false)]   // nine digits
        [InlineData("(555) 123-4567", "a.b.com", false)] // no @
        public void Contact_info_needs_ten_phone_digits_and_an_email(string phone, string email, bool valid)
        {
            var viewModel = new ContactInfoViewModel(null, new ContactInfoViewModelValidator());
            viewModel.FirstNameItemViewModel.Text = "Ann";
            viewModel.LastNameItemViewModel.Text = "Lee";
            viewModel.PhoneNumberItemViewModel.Text = phone;
            viewModel.EmailItemViewModel.Text = email;

            Assert.Equal(valid, new ContactInfoViewModelValidator().Validate(viewModel).IsValid);
        }

        [Fact]
        public void Order_state_fills_the_totals_and_a_gift_card_never_covers_more_than_the_order()
        {
            var totals = new OrderTotalViewModel(null);
            // A Subject delivers OnNext to subscribers synchronously, so the assertions right
            // after each push already see the update.
            var orders = new Subject<Order>();
            totals.Init(null, orders, new List<System.IDisposable>(), CancellationToken.None);

            var order = new Order(new OrderProduct[0], new OrderReward[0], null)
            {
                Subtotal = 20, Discount = 2, Total = 30, Tip = 3, CustomerHandoffCharge = 4,
                DeliveryInfo = new DeliveryInfo(DeliveryMode.Dispatch)
            };
            orders.OnNext(order);

            // Total mirrors the order's Total of 30, not Subtotal minus Discount.
            Assert.Equal(30, totals.Total);
            // Each flag follows a nonzero amount on the order: Discount 2, CustomerHandoffCharge 4
            // for the dispatch mode, and Tip 3.
            Assert.True(totals.HasDiscount && totals.HasDeliveryFee && totals.HasTip);

            // A balance of 50 against a total of 30 uses only 30. That use is reported as -30, and
            // it leaves a total of 0.
            totals.UpdateTotal(50);
            Assert.Equal(-30, totals.UsedGiftCardBalance);
            Assert.Equal(0, totals.Total);

            // The same order is pushed again with only the mode changed; CustomerHandoffCharge is
            // still 4, yet pickup clears the delivery fee flag.
            order.DeliveryInfo = new DeliveryInfo(DeliveryMode.PickUpWindow);
            orders.OnNext(order);
            Assert.False(totals.HasDeliveryFee);
        }
    }
}
