// Stand-in for FlexiMvvm (FlexiMvvm.Bootstrappers), written from the project's calls.
using System;
using System.Collections.Generic;

namespace FlexiMvvm.Bootstrappers
{
    public interface IBootstrapper
    {
        void Register(BootstrapperConfig config);

        void Startup(BootstrapperConfig config);
    }

    /// <summary>
    /// A bag of named values that the bootstrappers share (the app keeps its service collection and
    /// container in it).
    /// </summary>
    public class BootstrapperConfig
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void SetValue<T>(string key, T value)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            _values[key] = value;
        }

        public T GetValue<T>(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (!_values.TryGetValue(key, out var value))
            {
                throw new KeyNotFoundException($"Bootstrapper config has no value \"{key}\".");
            }

            return (T)value;
        }
    }

    /// <summary>Runs its bootstrappers in the given order, for registration and for startup alike.</summary>
    public class CompositeBootstrapper : IBootstrapper
    {
        private readonly IBootstrapper[] _bootstrappers;

        public CompositeBootstrapper(params IBootstrapper[] bootstrappers)
        {
            _bootstrappers = bootstrappers ?? throw new ArgumentNullException(nameof(bootstrappers));
        }

        public void Register(BootstrapperConfig config)
        {
            foreach (var bootstrapper in _bootstrappers)
            {
                bootstrapper.Register(config);
            }
        }

        public void Startup(BootstrapperConfig config)
        {
            foreach (var bootstrapper in _bootstrappers)
            {
                bootstrapper.Startup(config);
            }
        }
    }
}
