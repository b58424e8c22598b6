/*
 * Exposes one untyped interaction for field validation error changes.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SignUp
{
    public interface IFieldsValidationMediator
    {
        Interaction FieldsValidationErrorChanged { get; }
    }
}
