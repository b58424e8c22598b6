using WelneRo.Framework.Presentation.Operations;
using WelneRo.Framework.Presentation.Operations.ErrorHandlers;

namespace WelneRo.Mitenex.Presentation.Operations
{
    /// <summary>
    /// The app's operation error handler: the framework's handlers, in their order.
    /// </summary>
    public class ApplicationErrorHandler : CompositeErrorHandler
    {
        public ApplicationErrorHandler()
        {
            Add(new FrameworkErrorHandler());
        }
    }
}
