/*
 * Adds platform services to the same SimpleIoc container the config exposes, once the base
 * bootstrapper's own registration has run.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.Bootstrappers
{
    public class PlatformBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            base.Register(config);

            var simpleIoc = config.GetSimpleIoc();
            SetupDependencies(simpleIoc);
        }

        void SetupDependencies(ISimpleIoc simpleIoc)
        {
            // Reuse.Singleton makes the factory build one ActivityProvider, which every later
            // resolve of IActivityProvider then shares instead of getting a new one.
            simpleIoc.Register<IActivityProvider>(() =>
            {
                return new ActivityProvider();
            }, Reuse.Singleton);
        }
    }
}
