/*
 * Draws a round badge: a filled pale circle with a progress ring on top, whose length and colour
 * follow Progress. Initialize sets up the paints, OnMeasure fits the arc bounds to the measured
 * size, and ChangeProgress stores a new value and asks for a redraw.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Xamarin.Essentials;
using Color = Android.Graphics.Color;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards
{
    public class RewardItemCircleProgressView : View
    {
        private RectF _rect = null!;
        private Paint _paint = null!;
        private Paint _backgroundPaint = null!;
        /// <summary>
        /// Stroke width in pixels: 6 dp converted for the screen density, e.g. 12 px at density
        /// 2.0. The cast drops any fraction.
        /// </summary>
        private int _strokeWidthPixels;

        public float Progress { get; private set; }

        public RewardItemCircleProgressView(Context context) : base(context)
        {
            Initialize();
        }

        public RewardItemCircleProgressView(Context context, IAttributeSet attributeSet) : base(context, attributeSet)
        {
            Initialize();
        }

        public RewardItemCircleProgressView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        protected RewardItemCircleProgressView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private void Initialize()
        {
            _strokeWidthPixels = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 6f, Context!.Resources!.DisplayMetrics);
            _paint = new Paint(PaintFlags.AntiAlias);
            _paint.SetStyle(Paint.Style.Stroke);
            _paint.StrokeWidth = _strokeWidthPixels;
            _paint.StrokeCap = Paint.Cap.Round;
            _backgroundPaint = new Paint(PaintFlags.AntiAlias);
            // Fill colour of the inner disc, drawn behind the ring.
            _backgroundPaint.Color = ColorConverters.FromHex("FCFBF8").ToPlatformColor();
            _backgroundPaint.SetStyle(Paint.Style.Fill);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The rect is created lazily and then reused across measures.
            if (_rect == null)
            {
                _rect = new RectF();
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            var halfStrokeWidth = (_strokeWidthPixels / 2);
            // Inset by half the stroke so the whole stroke stays inside the view. With a 12 px
            // stroke on a 100 px view, the rect runs from 6 to 94.
            _rect.Set(halfStrokeWidth, halfStrokeWidth, MeasuredWidth - halfStrokeWidth, MeasuredHeight - halfStrokeWidth);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // Progress 0 to 1 maps to 0 to 360 degrees, e.g. 0.25 gives a 90 degree sweep.
            var sweepAngle = 360 * Progress;
            _paint.Color = GetBorderColor();
            // The radius uses the width only, so a non-square view gets a disc sized to its width.
            canvas.DrawCircle(MeasuredWidth / 2, MeasuredHeight / 2, (MeasuredWidth / 2), _backgroundPaint);
            // Starts at −90 degrees, the top of the circle, and sweeps clockwise.
            canvas.DrawArc(_rect, -90f, sweepAngle, useCenter: false, _paint);
        }

        internal void ChangeProgress(float progress)
        {
            Progress = progress;
            // PostInvalidate queues a redraw, so this may be called from a thread other than the
            // UI thread.
            PostInvalidate();
        }

        private Color GetBorderColor()
        {
            // Below 0.5 uses ring_progress, 0.5 up to 1 uses ring_reward_unlocked, and 1 or more
            // uses ring_celebration; e.g. 0.7 picks ring_reward_unlocked.
            var result = this.Progress switch
            {
                < 0.5f and >= 0 => GetResourceColor(Resource.Color.ring_progress),
                < 1 and >= 0.5f => GetResourceColor(Resource.Color.ring_reward_unlocked),
                >= 1.0f => GetResourceColor(Resource.Color.ring_celebration)
            };
            return result;
        }

        private Color GetResourceColor(int resourceId)
        {
            return Context!.Resources!.GetColor(resourceId);
        }
    }
}
