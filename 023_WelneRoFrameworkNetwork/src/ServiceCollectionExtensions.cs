/*
 * Registers the native HTTP handler factory in the FlexiMvvm container as a singleton, so all
 * consumers share one factory and therefore its cached handlers. The pinning service is obtained
 * through the caller's delegate when the container builds the factory, not at registration.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.SslPinning;
using FlexiMvvm.Ioc;
using IServiceCollection = FlexiMvvm.DependencyInjection.IServiceCollection;

namespace WelneRo.Framework.Network
{
	public static partial class ServiceCollectionExtensions
	{
		/// <summary>
		///     Registers default dependencies as singletons.
		/// </summary>
		public static void RegisterDefaultNetworkPlatformDependencies(
			this IServiceCollection serviceCollection, Func<IServiceProvider, ISslPinningService> sslPinningServiceProvider)
		{
			if (serviceCollection == null)
			{
				throw new ArgumentNullException(nameof(serviceCollection));
			}

			if (sslPinningServiceProvider == null)
			{
				throw new ArgumentNullException(nameof(sslPinningServiceProvider));
			}

			// The delegate's result goes through NotNull with this method's name before it reaches
			// the factory constructor.
			serviceCollection.Add<INativeHttpClientHandlerFactory, NativeHttpClientHandlerFactory>(
				serviceProvider => new NativeHttpClientHandlerFactory(
						sslPinningServiceProvider(serviceProvider)
							.NotNull(nameof(RegisterDefaultNetworkPlatformDependencies))),
				Reuse.Singleton);
		}
	}
}
