/*
 * Animates views through ObjectAnimator property names: a collapse squashes ScaleY to 0 while
 * shifting the view up by half its height and then marks it Gone, its reset makes it visible and
 * animates both back, and two rotations turn to 180 and back to 0 degrees. Each call starts at
 * once and runs onEnd, when given, after the animation ends.
 */
using Android.Animation;
using Android.Views;
using System;

namespace WelneRo.Framework.Utils
{
    public static class ViewAnimationExtensions
    {
        /// <summary>
        /// Milliseconds; the default duration for every animation here.
        /// </summary>
        public const long DefaultAnimationDuration = 200;

        public static void CollapseAnimation(this View view, long millisecondsAnimationDuration = DefaultAnimationDuration, Action onEnd = null)
        {
            var anim1 = ObjectAnimator.OfFloat(view, "ScaleY", 0f);
            // With the default centre pivot, shrinking to zero while moving up half the height
            // collapses the view toward its top edge; integer division turns a 101 px height into
            // a shift of -50.
            var anim2 = ObjectAnimator.OfFloat(view, "TranslationY", -view.Height / 2);

            var animSetXY = new AnimatorSet();
            animSetXY.PlayTogether(anim1, anim2);
            animSetXY.SetDuration(millisecondsAnimationDuration);
            animSetXY.AnimationEnd += (s, args) =>
            {
                view.Visibility = ViewStates.Gone;
                onEnd?.Invoke();
            };

            animSetXY.Start();
        }

        public static void ResetCollapseAnimation(this View view, long millisecondsAnimationDuration = DefaultAnimationDuration, Action onEnd = null)
        {
            view.Visibility = ViewStates.Visible;

            // A view that was Gone can report height 0, so it is measured unconstrained and moved
            // up half its measured height, giving the expansion the same start position the
            // collapse left behind.
            if (view.Height == 0)
            {
                view.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                view.TranslationY = -(view.MeasuredHeight / 2);
            }

            var anim1 = ObjectAnimator.OfFloat(view, "ScaleY", 1f);
            var anim2 = ObjectAnimator.OfFloat(view, "TranslationY", 0);

            var animSetXY = new AnimatorSet();
            animSetXY.PlayTogether(anim1, anim2);
            animSetXY.SetDuration(millisecondsAnimationDuration);
            animSetXY.AnimationEnd += (s, args) =>
            {
                onEnd?.Invoke();
            };

            animSetXY.Start();
        }

        public static void Rotate180Animation(this View view, long millisecondsAnimationDuration = DefaultAnimationDuration, Action onEnd = null)
        {
            var anim = ObjectAnimator.OfFloat(view, "Rotation", 180);
            anim.SetDuration(millisecondsAnimationDuration);
            anim.AnimationEnd += (s, args) =>
            {
                onEnd?.Invoke();
            };

            anim.Start();
        }

        public static void ResetRotateAnimation(this View view, long millisecondsAnimationDuration = DefaultAnimationDuration, Action onEnd = null)
        {
            var anim = ObjectAnimator.OfFloat(view, "Rotation", 0);
            anim.SetDuration(millisecondsAnimationDuration);
            anim.AnimationEnd += (s, args) =>
            {
                onEnd?.Invoke();
            };

            anim.Start();
        }
    }
}
