/*
 * Parameter type for CouponCodeSuccessViewModel; it carries no values.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons
{
    public class CouponCodeSuccessParameters : Parameters
    {
    }
}
