/*
 * Extends the framework bootstrapper by registering application-level services in the container:
 * user interaction, clipboard, share and the purchase analytics event factory. Each is registered
 * as a singleton factory that pulls its infrastructure dependency from the same container when it
 * is resolved, so those dependencies only need to be registered before the first resolve.
 */
namespace WelneRo.Framework.Application.Bootstrappers
{
    using FlexiMvvm.Bootstrappers;
    using FlexiMvvm.Ioc;
    using WelneRo.Framework.Application.Analytics;
    using WelneRo.Framework.Application.Services.Clipboard;
    using WelneRo.Framework.Application.Services.Share;
    using WelneRo.Framework.Application.Services.UserInteraction;
    using WelneRo.Framework.Bootstrappers;

    public class ApplicationBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            // Base registration runs first, so everything the base bootstrapper sets up is in
            // place before these services are added.
            base.Register(config);

            ISimpleIoc simpleIoc = config.GetSimpleIoc();

            SetupDependencies(simpleIoc);
        }

        private void SetupDependencies(ISimpleIoc simpleIoc)
        {
            simpleIoc.Register<IUserInteractionService>(() => new UserInteractionService(
                simpleIoc.Get<WelneRo.Framework.Infrastructure.Notifications.IInAppNotification>(),
                simpleIoc.Get<WelneRo.Framework.Infrastructure.Dialogs.IUserDialog>()), Reuse.Singleton);

            simpleIoc.Register<IClipboardService>(() => new ClipboardService(
                simpleIoc.Get<WelneRo.Framework.Infrastructure.Clipboard.IClipboard>()), Reuse.Singleton);

            simpleIoc.Register<IShareService>(() => new ShareService(
                simpleIoc.Get<WelneRo.Framework.Infrastructure.Sharing.IShare>()), Reuse.Singleton);

            simpleIoc.Register<IPurchaseAnalyticsEventFactory>(() => new FrameworkPurchaseAnalyticsEventFactory(simpleIoc.Get<WelneRo.Framework.Core.Services.Menu.IMenuService>()), Reuse.Singleton);
        }
    }
}
