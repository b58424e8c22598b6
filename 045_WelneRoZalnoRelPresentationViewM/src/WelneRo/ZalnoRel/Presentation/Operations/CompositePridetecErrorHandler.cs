/*
 * Builds on the base composite error handler and adds ErrorHandler to it, so operation errors also
 * reach the update, unauthorized and error-dialog handling there.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.Framework.Operations;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Presentation.Navigation;
using FlexiMvvm.Operations;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Presentation.Operations
{
    public sealed class CompositePridetecErrorHandler : CompositeFrameworkErrorHandler
    {
        public CompositePridetecErrorHandler()
            : base()
        {
            Add(new ErrorHandler());
        }
    }
}
