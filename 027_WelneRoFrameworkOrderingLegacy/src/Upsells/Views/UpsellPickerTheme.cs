/*
 * Exposes the upsell picker's theme name as a compile-time constant.
 */
namespace WelneRo.Framework.Ordering.Legacy.Upsells.Views
{
    public sealed class UpsellPickerTheme
    {
        public const string Name = "UpsellPicker";
    }
}
