/*
 * Holds the theme name requested by FeeDetailsFlyoutFragment's Theme attribute.
 */
namespace WelneRo.Framework.Ordering.Legacy.FeeDetails.Views
{
    public sealed class FeeDetailsTheme
    {
        public const string Name = "FeeDetails";
    }
}
