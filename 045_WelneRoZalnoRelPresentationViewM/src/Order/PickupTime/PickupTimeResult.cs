/*
 * Result type returned by the pickup-time screen. It adds no members to the base Result.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime
{
    public class PickupTimeResult : Result
    {
    }
}
