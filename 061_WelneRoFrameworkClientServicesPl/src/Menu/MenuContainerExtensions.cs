/*
 * Registers the menu invokers backed by the framework client in the container, each built from the
 * client the supplied factory returns for the service provider.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using System;

    using FlexiMvvm.Ioc;

    using WelneRo.Framework.Client.Services.Platform.Menu;
    using WelneRo.Framework.Core.Services.Menu;

    public static class MenuContainerExtensions
    {
        public static ISimpleIoc ConfigureMenuUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            ioc.ConfigureMenuUsingCustomInvokers(r => new GetMenuFrameworkInvoker(client(r)), x => new GetCoreMenuFrameworkInvoker(client(x)));

            // Returns the same container so configuration calls can be chained.
            return ioc;
        }
    }
}
