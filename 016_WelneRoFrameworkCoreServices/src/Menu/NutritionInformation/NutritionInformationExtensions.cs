/*
 * Registers the nutrition types in the ISimpleIoc container. The service is registered as a
 * singleton built by a factory the caller supplies, and the command as a transient built around
 * that resolved service. The second method supplies that factory: it builds
 * NutritionInformationService from container-resolved services plus a caller-given platform
 * invoker.
 */
using System;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Menu.NutritionInformation
{
    public static class NutritionInformationExtensions
    {
        public static ISimpleIoc ConfigureNutritionInformation(this ISimpleIoc ioc, Func<IServiceProvider, INutritionInformationService> nutritionInformationService)
        {
            // The factory is called with ioc itself as its IServiceProvider, and Singleton reuse
            // shares the built service across resolves.
            ioc.Register(() => nutritionInformationService.Invoke(ioc), Reuse.Singleton);
            // Each resolve creates a new command, but every command wraps the same singleton
            // service.
            ioc.Register<IGetNutritionInformationCommand>(() => new GetNutritionInformationCommand(ioc.Get<INutritionInformationService>()), Reuse.Transient);
            return ioc;
        }

        public static ISimpleIoc ConfigureNutritionInformationUsingCustomInvoker(this ISimpleIoc ioc, Func<IServiceProvider, INutritioinInformationFrameworkInvoker> frameworkInvoker)
        {
            ioc.ConfigureNutritionInformation((c) => new NutritionInformationService(
                                                                c.GetRequiredService<Core.Services.Connectivity.IConnectivityService>(),
                                                                c.GetRequiredService<Core.ErrorResponseHandler.IErrorResponseHandler>(),
                                                                c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>(),
                                                                frameworkInvoker(c)));
            return ioc;
        }
    }
}
