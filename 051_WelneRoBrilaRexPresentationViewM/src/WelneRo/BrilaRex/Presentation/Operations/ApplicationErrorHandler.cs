/*
 * Error handler for the application, made up of other handlers; its constructor adds a
 * FrameworkErrorHandler.
 */
using FlexiMvvm.Operations;
using WelneRo.Framework.Presentation.Operations;
using WelneRo.Framework.Presentation.Operations.ErrorHandlers;

namespace WelneRo.BrilaRex.Presentation.Operations
{
    public class ApplicationErrorHandler : CompositeErrorHandler
    {
        public ApplicationErrorHandler()
        {
            Add(new FrameworkErrorHandler());
        }
    }
}
