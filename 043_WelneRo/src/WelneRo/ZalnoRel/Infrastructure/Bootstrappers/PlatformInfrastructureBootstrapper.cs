/*
 * Registers a factory in the SimpleIoc container that maps OloAuthenticationHandler to
 * NativeOloAuthenticationHandler when the bootstrapper runs.
 */
using FlexiMvvm.Bootstrappers;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.ZalnoRel.Infrastructure.Http;

namespace WelneRo.ZalnoRel.Infrastructure.Bootstrappers
{
    public class PlatformInfrastructureBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {

            var simpleIoc = config
                .GetSimpleIoc();


            SetupDependencies(simpleIoc);

        }


        void SetupDependencies(FlexiMvvm.Ioc.ISimpleIoc simpleIoc)
        {
            // Resolved once, at registration time, so the factory below passes this same config
            // instance to every handler it creates.
            var env = simpleIoc.Get<IEnvironmentConfig>();

            simpleIoc.Register<OloAuthenticationHandler>(() => new NativeOloAuthenticationHandler(env));
        }


    }
}
