/*
 * Holds the theme name "PickupTime" as a compile-time constant.
 */
namespace WelneRo.ZalnoRel.Droid.Views.Order.PickupTime
{
    public class PickupTimeTheme
    {   
        public const string Name = "PickupTime";
    }
}
