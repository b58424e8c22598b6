/*
 * Holds the theme name that both coupon flyout fragments give to their Theme attribute.
 */
using System;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.Coupons
{
    public sealed class CouponCodeTheme
    {
        #region Constructors

        public CouponCodeTheme()
        {
        }

        #endregion

        #region Properties

        public const String Name = "CouponCode";

        #endregion
    }
}
