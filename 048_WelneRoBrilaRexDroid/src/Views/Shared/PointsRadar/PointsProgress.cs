/*
 * Draws a horizontal points bar by hand. Callers push data in with SetMilestones and
 * SetCurrentProgress; each stores its value and calls Invalidate so that OnDraw repaints. OnDraw
 * paints the track over the whole view, then the progress fill from the left edge, then one thin
 * marker per milestone, each layer drawn over the ones before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.PointsRadar;

namespace WelneRo.BrilaRex.Droid.Views.Shared.PointsRadar
{
    /// <summary>
    /// Points gauge of the radar: a track filled up to the current progress (a fraction of the most
    /// expensive reward), with a marker in its own colour at each milestone.
    /// </summary>
    public class PointsProgress : View
    {
        private const int MarkerWidth = 4;

        private readonly Paint _trackPaint = new Paint { AntiAlias = true, Color = Color.ParseColor("#E0E0E0") };
        private readonly Paint _progressPaint = new Paint { AntiAlias = true, Color = Color.ParseColor("#000000") };
        private IReadOnlyList<MilestoneModel> _milestones = Array.Empty<MilestoneModel>();
        private double _currentProgress;

        public PointsProgress(Context context) : base(context)
        {
        }

        public PointsProgress(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public PointsProgress(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected PointsProgress(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public void SetMilestones(IEnumerable<MilestoneModel> milestones)
        {
            // ToList copies the input, so later changes to the caller's collection do not show on
            // the bar. A null input becomes an empty list, which draws no markers.
            _milestones = milestones?.ToList() ?? new List<MilestoneModel>();
            Invalidate();
        }

        public void SetCurrentProgress(double progress)
        {
            // Clamps the value to the range 0 to 1. For example, 1.3 draws as 1 (a full bar) and
            // -0.2 draws as 0 (no fill).
            _currentProgress = Math.Max(0, Math.Min(1, progress));
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            canvas.DrawRect(new Rect(0, 0, Width, Height), _trackPaint);
            canvas.DrawRect(new Rect(0, 0, (int)(Width * _currentProgress), Height), _progressPaint);

            foreach (var milestone in _milestones)
            {
                // Milestone fractions are not clamped. With Width 400 and a fraction of 0.5, x is
                // 200 and MarkerWidth / 2 is 2 in integer division, so the marker spans 198 to
                // 202.
                var x = (int)(Width * milestone.FractionOfMostExpensive);
                var paint = new Paint { AntiAlias = true, Color = Color.ParseColor(milestone.HexColor) };
                canvas.DrawRect(new Rect(x - MarkerWidth / 2, 0, x + MarkerWidth / 2, Height), paint);
            }
        }
    }
}
