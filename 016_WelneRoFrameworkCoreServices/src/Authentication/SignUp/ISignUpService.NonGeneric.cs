namespace WelneRo.Framework.Core.Services.Authentication.SignUp
{
    /// <summary>
    /// The form apps register and inject: the framework's own parameter type.
    /// </summary>
    public interface ISignUpService : ISignUpService<SignUpParametersBase>
    {
    }
}
