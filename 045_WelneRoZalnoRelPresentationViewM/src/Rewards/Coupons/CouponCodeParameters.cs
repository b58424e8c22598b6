/*
 * Parameter type for CouponCodeViewModel; it carries no values.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons
{
    public class CouponCodeParameters : Parameters
    {
    }
}
