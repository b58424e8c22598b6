/*
 * Sign-up modes; Manual is 0, the value of an unset field.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.SignUp
{
    public enum SignUpMode
    {
        Manual,
        Social,
    }
}
