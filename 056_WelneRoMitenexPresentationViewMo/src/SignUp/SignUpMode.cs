/*
 * How a sign-up is made, manually or socially; Manual is the default.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.SignUp
{
    public enum SignUpMode
    {
        Manual,
        Social
    }
}
