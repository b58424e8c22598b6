using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    /// <summary>
    /// Has no members shown.
    /// </summary>
    public class UpdateRequiredErrorHandler : IErrorHandler
    {
    }
}
