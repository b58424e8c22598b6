using System;
using Android.Runtime;
using WelneRo.Mitenex.Droid.Bootstrappers;

namespace WelneRo.Mitenex.Droid
{
    [Android.App.Application]
    public sealed class MitenexApplication : Android.App.Application
    {
        public MitenexApplication(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            InitialBootstrapper.Execute(this);
        }
    }
}
