using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    /// <summary>
    /// Has no members shown, so it only relies on what IErrorHandler requires.
    /// </summary>
    public class UnauthorizedErrorHandler : IErrorHandler
    {
    }
}
