using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.AuthorizationType
{
    /// <summary>
    /// Display mode passed to the authorization type screen, kept in the parameter bundle.
    /// </summary>
    public class AuthorizationTypeParameters : Parameters
    {
        public AuthorizationTypeParameters(AuthorizationTypeDisplayMode displayMode)
        {
            DisplayMode = displayMode;
        }

        public AuthorizationTypeDisplayMode DisplayMode
        {
            get => Bundle.GetEnum(AuthorizationTypeDisplayMode.SignUp);
            set => Bundle.SetEnum(value);
        }
    }
}
