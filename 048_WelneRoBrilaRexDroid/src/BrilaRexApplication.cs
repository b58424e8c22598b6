/*
 * Android application entry point that runs the app's initial bootstrapping when the application
 * is created.
 */
using System;
using Android.Runtime;
using WelneRo.BrilaRex.Droid.Bootstrappers;

namespace WelneRo.BrilaRex.Droid
{
    [Android.App.Application]
    public sealed class BrilaRexApplication : Android.App.Application
    {
        public BrilaRexApplication(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Runs after base.OnCreate, so the application object is fully created first.
            InitialBootstrapper.Execute(this);
        }
    }
}
