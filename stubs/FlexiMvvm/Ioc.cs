// Stand-in for FlexiMvvm (FlexiMvvm.Ioc and FlexiMvvm.DependencyInjection), written from the project's calls.
using System;
using System.Collections.Generic;

namespace FlexiMvvm.DependencyInjection
{
    using FlexiMvvm.Ioc;

    public interface IServiceCollection
    {
        void Add<TService>(Func<IServiceProvider, TService> factory, Reuse reuse = Reuse.Transient)
            where TService : class;

        void Add<TService, TImplementation>(Func<IServiceProvider, TImplementation> factory, Reuse reuse = Reuse.Transient)
            where TService : class
            where TImplementation : TService;

        void Add<TService1, TService2, TImplementation>(Func<IServiceProvider, TImplementation> factory, Reuse reuse = Reuse.Transient)
            where TService1 : class
            where TService2 : class
            where TImplementation : TService1, TService2;

        void Add<TService1, TService2, TService3, TImplementation>(Func<IServiceProvider, TImplementation> factory, Reuse reuse = Reuse.Transient)
            where TService1 : class
            where TService2 : class
            where TService3 : class
            where TImplementation : TService1, TService2, TService3;

        IServiceProvider GetServiceProvider();
    }

    /// <summary>
    /// Keeps registrations by service type. Singleton and scoped registrations keep the first
    /// instance built (there is one root scope); transient ones build a new instance on every resolve.
    /// A registration made later for the same service type replaces the earlier one.
    /// </summary>
    public class ServiceCollection : IServiceCollection
    {
        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();
        private readonly object _sync = new object();
        private readonly Provider _provider;

        public ServiceCollection()
        {
            _provider = new Provider(this);
        }

        public void Add<TService>(Func<IServiceProvider, TService> factory, Reuse reuse = Reuse.Transient)
            where TService : class
        {
            AddRegistration(new Registration(p => factory(p), reuse), typeof(TService));
        }

        public void Add<TService, TImplementation>(Func<IServiceProvider, TImplementation> factory, Reuse reuse = Reuse.Transient)
            where TService : class
            where TImplementation : TService
        {
            AddRegistration(new Registration(p => factory(p), reuse), typeof(TService));
        }

        public void Add<TService1, TService2, TImplementation>(Func<IServiceProvider, TImplementation> factory, Reuse reuse = Reuse.Transient)
            where TService1 : class
            where TService2 : class
            where TImplementation : TService1, TService2
        {
            // Both service types share one registration, so a singleton is the same object under both.
            AddRegistration(new Registration(p => factory(p), reuse), typeof(TService1), typeof(TService2));
        }

        public void Add<TService1, TService2, TService3, TImplementation>(Func<IServiceProvider, TImplementation> factory, Reuse reuse = Reuse.Transient)
            where TService1 : class
            where TService2 : class
            where TService3 : class
            where TImplementation : TService1, TService2, TService3
        {
            // All service types share one registration, so a singleton is the same object under each.
            AddRegistration(new Registration(p => factory(p), reuse), typeof(TService1), typeof(TService2), typeof(TService3));
        }

        public IServiceProvider GetServiceProvider() => _provider;

        private void AddRegistration(Registration registration, params Type[] serviceTypes)
        {
            if (registration.Factory == null)
            {
                throw new ArgumentNullException("factory");
            }

            lock (_sync)
            {
                foreach (var serviceType in serviceTypes)
                {
                    _registrations[serviceType] = registration;
                }
            }
        }

        internal object Resolve(Type serviceType)
        {
            Registration registration;
            lock (_sync)
            {
                if (!_registrations.TryGetValue(serviceType, out registration))
                {
                    return null;
                }
            }

            return registration.GetInstance(_provider);
        }

        private sealed class Registration
        {
            private readonly object _sync = new object();
            private bool _created;
            private object _instance;

            public Registration(Func<IServiceProvider, object> factory, Reuse reuse)
            {
                Factory = factory;
                Reuse = reuse;
            }

            public Func<IServiceProvider, object> Factory { get; }

            public Reuse Reuse { get; }

            public object GetInstance(IServiceProvider provider)
            {
                switch (Reuse)
                {
                    case Reuse.Transient:
                    case Reuse.InstancePerResolve:
                        return Factory(provider);
                    case Reuse.WeakReference:
                        lock (_sync)
                        {
                            if (!(_instance is WeakReference<object> weak) || !weak.TryGetTarget(out var alive))
                            {
                                alive = Factory(provider);
                                _instance = new WeakReference<object>(alive);
                            }

                            return alive;
                        }
                    default:
                        lock (_sync)
                        {
                            if (!_created)
                            {
                                _instance = Factory(provider);
                                _created = true;
                            }

                            return _instance;
                        }
                }
            }
        }

        private sealed class Provider : IServiceProvider
        {
            private readonly ServiceCollection _collection;

            public Provider(ServiceCollection collection)
            {
                _collection = collection;
            }

            public object GetService(Type serviceType) => _collection.Resolve(serviceType);
        }
    }
}

namespace FlexiMvvm.DependencyInjection
{
    public static class ServiceProviderExtensions
    {
        /// <summary>Resolves <typeparamref name="TService"/>, throwing when nothing is registered for it.</summary>
        public static TService GetRequiredService<TService>(this IServiceProvider serviceProvider)
            where TService : class
        {
            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            return serviceProvider.GetService(typeof(TService)) as TService
                ?? throw new InvalidOperationException($"No registration for {typeof(TService).FullName}.");
        }
    }
}

namespace FlexiMvvm.Ioc
{
    using FlexiMvvm.DependencyInjection;

    public enum Reuse
    {
        /// <summary>A new instance on every resolve.</summary>
        Transient,
        /// <summary>One instance, built on first resolve.</summary>
        Singleton,
        /// <summary>One instance per scope; the container has one root scope.</summary>
        Scoped,
        /// <summary>A new instance on every resolve.</summary>
        InstancePerResolve,
        /// <summary>One instance per scope; the container has one root scope.</summary>
        InstancePerScope,
        /// <summary>One instance, built on first resolve.</summary>
        Lazy,
        /// <summary>The same instance while someone still holds it; a new one after it was collected.</summary>
        WeakReference
    }

    public interface ISimpleIoc : IServiceProvider
    {
        void Register<TService>(Func<TService> factory, Reuse reuse = Reuse.Transient)
            where TService : class;

        TService Get<TService>()
            where TService : class;
    }

    /// <summary>
    /// Registers into and resolves from the given service collection, so registrations made through
    /// either are seen by both.
    /// </summary>
    public class SimpleIoc : ISimpleIoc
    {
        private readonly IServiceCollection _serviceCollection;

        public SimpleIoc(IServiceCollection serviceCollection)
        {
            _serviceCollection = serviceCollection ?? throw new ArgumentNullException(nameof(serviceCollection));
        }

        public void Register<TService>(Func<TService> factory, Reuse reuse = Reuse.Transient)
            where TService : class
        {
            if (factory == null)
            {
                throw new ArgumentNullException(nameof(factory));
            }

            _serviceCollection.Add<TService>(_ => factory(), reuse);
        }

        public TService Get<TService>()
            where TService : class
        {
            var service = GetService(typeof(TService));
            if (service == null)
            {
                throw new InvalidOperationException($"No registration for {typeof(TService).FullName}.");
            }

            return (TService)service;
        }

        public object GetService(Type serviceType) => _serviceCollection.GetServiceProvider().GetService(serviceType);
    }
}
