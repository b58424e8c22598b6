/*
 * Result CouponCodeViewModel returns on a successful apply; holds no data.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons
{
    public class CouponCodeResult : Result
    {
    }
}
