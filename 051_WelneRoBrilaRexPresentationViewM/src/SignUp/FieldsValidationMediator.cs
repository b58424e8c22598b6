using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SignUp
{
    /// <summary>
    /// One interaction shared by the sign-up form and its fields (registered as a singleton).
    /// </summary>
    public class FieldsValidationMediator : IFieldsValidationMediator
    {
        public Interaction FieldsValidationErrorChanged { get; } = new Interaction();
    }
}
