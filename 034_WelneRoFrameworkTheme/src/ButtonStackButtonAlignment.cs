/*
 * Values for how a button stack arranges buttons; the theme's integer is cast directly to them.
 */
namespace WelneRo.Framework.Theme;

public enum ButtonStackButtonAlignment
{
    /// <summary>
    /// Order matters: theme value 0 maps here and 1 to HorizontalEnd.
    /// </summary>
    VerticalFill,
    HorizontalEnd
}
