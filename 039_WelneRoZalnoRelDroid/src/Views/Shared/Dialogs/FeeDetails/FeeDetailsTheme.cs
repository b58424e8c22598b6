/*
 * Holds the theme name that FeeDetailsFlyoutFragment requests through its Theme attribute.
 */
using WelneRo.Framework.Theme;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Dialogs.FeeDetails
{
    public class FeeDetailsTheme
    {
        public const string Name = "FeeDetails";
    }
}
