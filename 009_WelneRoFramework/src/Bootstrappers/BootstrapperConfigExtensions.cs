/*
 * Stores a simple IoC container and a service collection in a BootstrapperConfig under fixed
 * string keys, so one bootstrapper can set them and later bootstrapper steps can read them back.
 * Every method first rejects a null config, and the setters also reject a null value.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Infrastructure.Utils;
using System;

namespace WelneRo.Framework.Bootstrappers
{
    public static partial class BootstrapperConfigExtensions
    {
        public static ISimpleIoc GetSimpleIoc(this BootstrapperConfig config)
        {
            config.ThrowIfNull(nameof(config));
            return config.GetValue<ISimpleIoc>("SimpleIoc");
        }

        public static IServiceCollection GetServiceCollection(this BootstrapperConfig config)
        {
            config.ThrowIfNull(nameof(config));
            return config.GetValue<IServiceCollection>("ServiceCollection");
        }

        public static IServiceProvider GetServiceProvider(this BootstrapperConfig config)
        {
            config.ThrowIfNull(nameof(config));
            // There is no separate provider entry. The provider comes from the collection stored
            // under the same key GetServiceCollection reads, so SetServiceCollection must run
            // first.
            return config.GetValue<IServiceCollection>("ServiceCollection").GetServiceProvider();
        }

        public static void SetSimpleIoc(this BootstrapperConfig config, ISimpleIoc simpleIoc)
        {
            config.ThrowIfNull(nameof(config));
            simpleIoc.ThrowIfNull(nameof(simpleIoc));

            // This key must match the literal that GetSimpleIoc reads, or the getter will not find
            // the value.
            config.SetValue("SimpleIoc", simpleIoc);
        }

        public static void SetServiceCollection(this BootstrapperConfig config, IServiceCollection serviceCollection)
        {
            config.ThrowIfNull(nameof(config));
            serviceCollection.ThrowIfNull(nameof(serviceCollection));

            config.SetValue("ServiceCollection", serviceCollection);
        }
    }
}
