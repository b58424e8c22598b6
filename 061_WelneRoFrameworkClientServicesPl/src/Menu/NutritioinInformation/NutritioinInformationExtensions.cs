/*
 * Registers the default nutrition information invoker in the container, wrapping the framework
 * client that the supplied factory returns for the service provider, and returns the container so
 * calls can be chained.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    using System;
    using FlexiMvvm.Ioc;
    using WelneRo.Framework.Core.Services.Menu.NutritionInformation;

    public static class NutritioinInformationExtensions
    {
        public static ISimpleIoc ConfigureNutritionInformationUsingDefaultInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, IFrameworkClient> client)
        {
            ioc.ConfigureNutritionInformationUsingCustomInvoker(r => new NutritioinInformationFrameworkInvoker(client(r)));
            return ioc;
        }
    }
}
