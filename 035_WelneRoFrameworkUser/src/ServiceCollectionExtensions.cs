/*
 * Registers the user tracking permission requester as a singleton in a FlexiMvvm service
 * collection. The default registration wraps a caller-supplied tracking service in a requester
 * that only marks tracking as allowed, then hands it to the custom registration.
 */
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using System;

#nullable enable

namespace WelneRo.Framework.User
{
	public static partial class ServiceCollectionExtensions
	{
		public static void RegisterDefaultUserTrackingPlatformDependencies(this IServiceCollection serviceCollection, Func<IServiceProvider, IUserTrackingService> userTrackingServiceProvider)
		{
			if (serviceCollection == null)
				throw new ArgumentNullException(nameof(serviceCollection));

			// The tracking service factory is not called here but inside this lambda, so it runs
			// only when the requester is first resolved.
			RegisterCustomUserTrackingPlatformDependencies(serviceCollection, serviceProvider
				=> new NoOpUserTrackingPermissionRequester(userTrackingServiceProvider(serviceProvider).NotNull()));
		}

		public static void RegisterCustomUserTrackingPlatformDependencies<TUserTrackingPermissionRequester>(this IServiceCollection serviceCollection, Func<IServiceProvider, TUserTrackingPermissionRequester> pushNotificationsPermissionRequesterProvider)
			where TUserTrackingPermissionRequester : IUserTrackingPermissionRequester
		{
			if (serviceCollection == null)
				throw new ArgumentNullException(nameof(serviceCollection));

			if (pushNotificationsPermissionRequesterProvider == null)
				throw new ArgumentNullException(nameof(pushNotificationsPermissionRequesterProvider));

			// With Reuse.Singleton the factory runs once and every later resolve returns that
			// instance.
			serviceCollection.Add<IUserTrackingPermissionRequester>(serviceProvider => (IUserTrackingPermissionRequester)pushNotificationsPermissionRequesterProvider(serviceProvider).NotNull(), Reuse.Singleton);
		}
	}
}
