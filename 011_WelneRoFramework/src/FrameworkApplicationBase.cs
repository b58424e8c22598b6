/*
 * Application base class that runs one entry bootstrapper during OnCreate and then follows the
 * process lifecycle, forwarding each process start and stop to the observers that subclasses have
 * added. A bootstrapper must be added before OnCreate runs, or it never executes. Observers can be
 * added at any time, because the list is read anew on each event.
 */
using Android.App;
using Android.Runtime;
using AndroidX.Lifecycle;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.DeepLinks;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace WelneRo.Framework
{
    public abstract partial class FrameworkApplicationBase : Android.App.Application, ILifecycleObserver
    {
        private readonly List<IApplicationLifeсycleObserver> _applicationLifecycleObservers =
            new List<IApplicationLifeсycleObserver>();

        private IEntryBootstrapper _entryBootstrapper;

        protected FrameworkApplicationBase(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        protected void AddEntryBootstrapper(IEntryBootstrapper entryBootstrapper)
        {
            if (entryBootstrapper is null)
            {
                throw new ArgumentNullException(nameof(entryBootstrapper));
            }

            // A second call replaces the first, so only the last bootstrapper added runs.
            _entryBootstrapper = entryBootstrapper;
        }

        protected void AddApplicationLifecycleObserver(IApplicationLifeсycleObserver applicationLifeсycleObserver)
        {
            if (applicationLifeсycleObserver is null)
            {
                throw new ArgumentNullException(nameof(applicationLifeсycleObserver));
            }

            _applicationLifecycleObservers.Add(applicationLifeсycleObserver);
        }

        public override void OnCreate()
        {
            base.OnCreate();

            if (_entryBootstrapper is not null)
            {
                ExecuteEntryBootstrapper(_entryBootstrapper);
                // Clearing the field drops the reference once bootstrapping is done, so it cannot
                // run again.
                _entryBootstrapper = null;
            }

            // Registration comes after bootstrapping, so observers are driven only once setup has
            // finished.
            ProcessLifecycleOwner.Get().Lifecycle.AddObserver(this);
        }

        /// <summary>
        /// Export exposes the method to Java so that the lifecycle event attribute can dispatch to
        /// it.
        /// </summary>
        [Export]
        [Lifecycle.Event.OnStart]
        public void OnStart()
        {
            // Observers are called in the order they were added. Adding one from inside a callback
            // would change the list during enumeration and throw.
            foreach (var observer in _applicationLifecycleObservers)
            {
                observer.OnStart();
            }
        }

        [Export]
        [Lifecycle.Event.OnStop]
        public void OnStop()
        {
            foreach (var observer in _applicationLifecycleObservers)
            {
                observer.OnStop();
            }
        }
    }
}
