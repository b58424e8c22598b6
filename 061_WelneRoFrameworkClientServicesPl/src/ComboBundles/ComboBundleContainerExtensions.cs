/*
 * Registers the combo bundle module on the container, building its create and retrieve invokers
 * from a client that the supplied factory resolves from the service provider.
 */
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.ComboBundle;
using System;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public static class ComboBundleContainerExtensions
    {
        public static ISimpleIoc ConfigureComboBundleUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            ioc.RegisterComboBundleModule(r => new CreateComboBundleFrameworkInvoker(client(r)),
                x => new RetrieveComboBundleFrameworkInvoker(client(x))
                );

            // Returns the same container so calls can be chained.
            return ioc;
        }
    }
}
