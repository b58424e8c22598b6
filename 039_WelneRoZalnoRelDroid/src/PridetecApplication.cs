/*
 * Android application class whose runtime constructor first sets up Google Maps with the legacy
 * renderer, then registers the entry bootstrapper with the framework base class.
 */
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using WelneRo.Framework;
using WelneRo.ZalnoRel.Droid.Bootstrappers;

namespace WelneRo.ZalnoRel.Droid
{
    [Application(Debuggable = false)]
    public sealed class PridetecApplication : FrameworkApplicationBase
    {
        #region Constructors

        public PridetecApplication(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(
            javaReference,
            transfer)
        {
            // The null argument means no callback reports which renderer was actually chosen.
            MapsInitializer.Initialize(
                this,
                MapsInitializer.Renderer.Legacy,
                null);

            AddEntryBootstrapper(new EntryBootstrapper());
        }

        #endregion
    }
}
