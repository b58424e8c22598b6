/*
 * Lists the customization modes; None is 0 and so the default.
 */
namespace WelneRo.BrilaRex.Application.Services.Menu.Models
{
    public enum CustomizationMode
    {
        None,
        Full,
        Quick
    }
}
