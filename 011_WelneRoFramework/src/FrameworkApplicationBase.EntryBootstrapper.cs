using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Bootstrappers;

namespace WelneRo.Framework
{
    public abstract partial class FrameworkApplicationBase
    {
        /// <summary>
        /// Gives the entry bootstrapper a fresh configuration holding one service collection and the
        /// container over it, lets it register everything, then starts it.
        /// </summary>
        private static void ExecuteEntryBootstrapper(IEntryBootstrapper entryBootstrapper)
        {
            var serviceCollection = new ServiceCollection();

            var config = new BootstrapperConfig();
            config.SetServiceCollection(serviceCollection);
            config.SetSimpleIoc(new SimpleIoc(serviceCollection));

            entryBootstrapper.Register(config);
            entryBootstrapper.Startup(config);
        }
    }
}
