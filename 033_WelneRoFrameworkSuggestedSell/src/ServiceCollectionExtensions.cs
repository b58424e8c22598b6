/*
 * Registers the suggested sell service and headers builder in the container as singletons, each
 * built by a factory delegate. The default registration creates a SuggestedSellService from the
 * storage returned by the caller's factory, and a SuggestedSellHeadersBuilder that resolves
 * ISuggestedSellService from the provider instead of constructing one. Both paths go through the
 * custom registration, which validates its arguments and adds both interface mappings.
 */
using System;

using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;

using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.SuggestedSell
{
	/// <summary>
	/// Represents an extensions for <see cref="IServiceCollection"/>.
	/// </summary>
	public static class ServiceCollectionExtensions
	{
		/// <summary>
		/// Registers default <see cref="ISuggestedSellService"/> and <see cref="ISuggestedSellHeadersBuilder"/>.
		/// </summary>
		public static void RegisterDefaultSuggestedSellDependencies(this IServiceCollection serviceCollection, Func<IServiceProvider, IRemoteConfigReadOnlyStorage> remoteConfigReadOnlyStorageProvider)
		{
			if (serviceCollection == null)
			{
				throw new ArgumentNullException(nameof(serviceCollection));
			}

			// Needed here because the lambdas passed on below are never null, so a null provider
			// would otherwise surface only later, when the service is resolved.
			if (remoteConfigReadOnlyStorageProvider == null)
			{
				throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorageProvider));
			}

			// The storage factory runs inside the lambda, so it is invoked when the service is
			// resolved, not during this registration call.
			RegisterCustomSuggestedSellDependencies<SuggestedSellService, SuggestedSellHeadersBuilder>(
				serviceCollection,
				serviceProvider
					=> new SuggestedSellService(
						remoteConfigReadOnlyStorageProvider.Invoke(serviceProvider).NotNull()
					),
				serviceProvider
					=> new SuggestedSellHeadersBuilder(
						serviceProvider.GetRequiredService<ISuggestedSellService>()
					)
			);
		}

		/// <summary>
		/// Registers custom <see cref="ISuggestedSellService"/> and <see cref="ISuggestedSellHeadersBuilder"/>.
		/// </summary>
		public static void RegisterCustomSuggestedSellDependencies<TSuggestedSellService, TSuggestedSellHeadersBuilder>(
			this IServiceCollection serviceCollection,
			Func<IServiceProvider, TSuggestedSellService> suggestedSellServiceProvider,
			Func<IServiceProvider, TSuggestedSellHeadersBuilder> suggestedSellHeadersBuilderProvider
		)
			where TSuggestedSellService : ISuggestedSellService
			where TSuggestedSellHeadersBuilder : ISuggestedSellHeadersBuilder
		{
			// All checks run before any Add, so a null argument leaves the collection unchanged.
			if (serviceCollection == null)
			{
				throw new ArgumentNullException(nameof(serviceCollection));
			}

			if (suggestedSellServiceProvider == null)
			{
				throw new ArgumentNullException(nameof(suggestedSellServiceProvider));
			}

			if (suggestedSellHeadersBuilderProvider == null)
			{
				throw new ArgumentNullException(nameof(suggestedSellHeadersBuilderProvider));
			}

			// With Reuse.Singleton the container keeps the instance it creates, so the default
			// headers builder reuses this service rather than creating its own.
			serviceCollection.Add<ISuggestedSellService, TSuggestedSellService>(
				serviceProvider => suggestedSellServiceProvider.Invoke(serviceProvider).NotNull(),
				Reuse.Singleton
			);

			serviceCollection.Add<ISuggestedSellHeadersBuilder, TSuggestedSellHeadersBuilder>(
				serviceProvider => suggestedSellHeadersBuilderProvider.Invoke(serviceProvider).NotNull(),
				Reuse.Singleton
			);
		}
	}
}
