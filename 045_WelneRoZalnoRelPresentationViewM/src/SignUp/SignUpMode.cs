/*
 * Lists two sign-up modes: Manual valued 0 and Social valued 1.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.SignUp
{
    public enum SignUpMode
    {
        Manual,
        Social
    }
}
