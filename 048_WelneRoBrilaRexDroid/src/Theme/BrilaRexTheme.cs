/*
 * Holds a shared string constant for theme use.
 */
namespace WelneRo.BrilaRex.Droid.Theme
{
    public class BrilaRexTheme
    {
        public const string NewFeatures = "NewFeatures";
    }
}
