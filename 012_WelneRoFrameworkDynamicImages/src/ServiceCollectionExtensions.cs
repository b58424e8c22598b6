/*
 * Registers IDynamicImagesService in a FlexiMvvm service collection with singleton reuse. The
 * default path wraps a caller-supplied storage factory into a DynamicImagesService factory and
 * hands it to the custom path. The custom path performs the actual Add, so both routes end in the
 * same registration shape.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.RemoteConfig;
using JetBrains.Annotations;

namespace WelneRo.Framework.DynamicImages
{
    public static class ServiceCollectionExtensions
    {
        public static void RegisterDefaultDynamicImagesDependencies(this IServiceCollection serviceCollection, Func<IServiceProvider, IRemoteConfigReadOnlyStorage?> remoteConfigReadOnlyStorageProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }
            if (remoteConfigReadOnlyStorageProvider is null)
            {
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorageProvider));
            }

            // The storage factory runs only when the container builds the service, so a null
            // storage is caught by NotNull at resolve time, not during registration.
            RegisterCustomDynamicImagesDependencies<DynamicImagesService>(serviceCollection,
                serviceProvider => new DynamicImagesService(remoteConfigReadOnlyStorageProvider.Invoke(serviceProvider).NotNull(nameof(RegisterDefaultDynamicImagesDependencies))));
        }
    
        public static void RegisterCustomDynamicImagesDependencies<TDynamicImageService>(this IServiceCollection serviceCollection, Func<IServiceProvider, TDynamicImageService> dynamicImageServiceProvider) where TDynamicImageService : IDynamicImagesService
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }
            if (dynamicImageServiceProvider is null)
            {
                throw new ArgumentNullException(nameof(dynamicImageServiceProvider));
            }
        
            // Every factory result, default or custom, passes through NotNull tagged with this
            // method's name before the container keeps it as the singleton.
            serviceCollection.Add<IDynamicImagesService, TDynamicImageService>(
                serviceProvider => dynamicImageServiceProvider.Invoke(serviceProvider).NotNull(nameof(RegisterCustomDynamicImagesDependencies)),
                Reuse.Singleton);
        }
    }
}
