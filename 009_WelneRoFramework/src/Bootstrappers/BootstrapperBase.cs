/*
 * Gives bootstrappers empty virtual Register and Startup steps, so a subclass overrides only the
 * phases it needs.
 */
using FlexiMvvm.Bootstrappers;

namespace WelneRo.Framework.Bootstrappers
{
    public abstract class BootstrapperBase : IBootstrapper
    {
        public virtual void Register(BootstrapperConfig config)
        {
        }

        public virtual void Startup(BootstrapperConfig config)
        {
        }
    }
}
