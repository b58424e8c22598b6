/*
 * The default handler chain. Order matters, because CompositeErrorHandler stops at the first
 * handler that sets Handled, so LastChanceErrorHandler runs only when none of the handlers before
 * it claimed the error.
 */
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Operations.ErrorHandlers;

namespace WelneRo.Framework.Presentation.Operations
{
    public class FrameworkErrorHandler : CompositeErrorHandler
    {
        public FrameworkErrorHandler()
        {
            Add(new ConnectivityErrorHandler());
            Add(new AppleAuthorizationErrorHandler());
            Add(new MaintenanceErrorHandler());
            Add(new UnauthorizedErrorHandler());
            Add(new UpdateRequiredErrorHandler());
            Add(new DomainErrorHandler());
            Add(new LastChanceErrorHandler());
        }
    }
}
