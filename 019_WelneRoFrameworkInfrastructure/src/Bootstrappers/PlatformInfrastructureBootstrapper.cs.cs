/*
 * Registers the platform dialog and in-app notification adapters as singletons, after the base
 * bootstrapper's registrations have run; each factory pulls its activity provider and dispatcher
 * from the same container.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Infrastructure.Dialogs;
using WelneRo.Framework.Infrastructure.Dispatchers;
using WelneRo.Framework.Infrastructure.Notifications;

namespace WelneRo.Framework.Infrastructure.Bootstrappers
{
    public class PlatformInfrastructureBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            base.Register(config);

            ISimpleIoc simpleIoc = config.GetSimpleIoc();
            SetupDependencies(simpleIoc);
        }

        private void SetupDependencies(ISimpleIoc simpleIoc)
        {
            // The lambda resolves IActivityProvider and IDispatcher only when the container
            // invokes it, not when this registration line runs.
            simpleIoc.Register<IInAppNotification>(() => new InAppNotificationAdapter(simpleIoc.Get<IActivityProvider>(), simpleIoc.Get<IDispatcher>()), Reuse.Singleton);
            simpleIoc.Register<IUserDialog>(() => new UserDialogAdapter(simpleIoc.Get<IActivityProvider>()), Reuse.Singleton);
        }
    }
}
