using System;
using Android.App;
using Android.Runtime;
using WelneRo.BrilaRex.Droid.Bootstrappers;

namespace WelneRo.BrilaRex.Droid
{
    [Application]
    public sealed class BrilaRexApplication : Application
    {
        public BrilaRexApplication(IntPtr javaReference, JniHandleOwnership transfer)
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
