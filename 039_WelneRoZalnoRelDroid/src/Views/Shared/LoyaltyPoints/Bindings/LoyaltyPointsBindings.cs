/*
 * Adds a binding extension so a view model's membership type can drive a LoyaltyPointsControl.
 * When the bound value changes, the binding calls the control's UpdateMemberViewType.
 */
using WelneRo.ZalnoRel.Droid.Views.Shared.LoyaltyPoints;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.LoyaltyPoints.Bindings
{
    public static class LoyaltyPointsBindings
    {
        /// <summary>
        /// Builds a one-way binding that only pushes values from the view model into the control.
        /// The name delegate returns the target method's name, which the binding uses to identify
        /// this target.
        /// </summary>
        public static TargetItemBinding<LoyaltyPointsControl, LoyaltyPointsMembershipType> LoyaltyPointsMembershipTypeBinding(this IItemReference<LoyaltyPointsControl> loyaltyPointsControlReference)
        {
            return new TargetItemOneWayCustomBinding<LoyaltyPointsControl, LoyaltyPointsMembershipType>(loyaltyPointsControlReference,
                (loyaltyPointsControl, type) => loyaltyPointsControl.UpdateMemberViewType(type),
                () => nameof(LoyaltyPointsControl.UpdateMemberViewType));
        }
    }
}
