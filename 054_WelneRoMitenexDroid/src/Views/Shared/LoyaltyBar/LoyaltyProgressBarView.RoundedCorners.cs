using Android.OS;
using Android.Views;

namespace WelneRo.Mitenex.Droid.Views.Shared.LoyaltyBar
{
    public partial class LoyaltyProgressBarView
    {
        /// <summary>
        /// From Marshmallow on, the bar is clipped to the outline of its (rounded) background, so
        /// the progress drawable gets the same rounded corners.
        /// </summary>
        private void MakeRoundedCornersOnMarshmallowAndHigher()
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                return;
            }

            OutlineProvider = ViewOutlineProvider.Background;
            ClipToOutline = true;
        }
    }
}
