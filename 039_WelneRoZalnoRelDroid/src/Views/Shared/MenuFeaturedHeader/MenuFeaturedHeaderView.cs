/*
 * Header layout whose background is a filled path in a resource colour: a rectangle whose bottom
 * edge is a cubic wave. OnSizeChanged rebuilds the path for the new size. OnDraw fills the path
 * and sets the order button's bottom margin from the curve depth. Init inflates the children,
 * prepares the paint, makes the view's own background transparent and stores the child references,
 * so the path must exist before the first size change.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using FFImageLoading.Cross;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.MenuFeaturedHeader
{
    public class MenuFeaturedHeaderView : RelativeLayout
    {
        #region Constant Values

        /// <summary>
        /// The curve depth is width / 15; for example, 1080 px wide gives 72 px.
        /// </summary>
        private const float _widthToCurveSteepnessRatio = 15f;
        #endregion

        #region Properties

        public TextView HeaderText { get; private set; }

        public TextView FeaturedProductText { get; private set; }

        public Button OrderNowButton { get; private set; }

        public MvxCachedImageView FeaturedProductImage { get; private set; }

        #endregion

        #region Fields

        private Path _path;

        private Paint _paint;

        #endregion

        #region Constructors

        public MenuFeaturedHeaderView(Android.App.Activity activity) : base(activity)
        {
            Init(activity);
        }

        public MenuFeaturedHeaderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        #endregion

        #region Overrides

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // The layout's own drawing happens before its children are drawn, so the shape lies
            // underneath them.
            canvas.DrawPath(_path, _paint);

            // Recalculate BottomMargin for OrderNowButton
            if (OrderNowButton.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                var controlPointY = Width / _widthToCurveSteepnessRatio;
                // Example: width 1080 gives 72; a 48 px button then gets 72 - 24 = 48 px of bottom
                // margin.
                layoutParams.BottomMargin = (int)(controlPointY - OrderNowButton.Height / 2);
                OrderNowButton.LayoutParameters = layoutParams;
                OrderNowButton.RequestLayout();
            }
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            var controlPointY = Width / _widthToCurveSteepnessRatio;

            // The sides stop at regularHeight, and the curve spans the bottom. Example: width 1080
            // and height 400 give c = 72 and regularHeight 328, with control points (540, 400) and
            // (540, 256), so the edge bulges down on the right half and up on the left.
            var regularHeight = Height - controlPointY;
            float viewWidth = Width;

            // Reset drops the path built for the previous size before the new one is traced.
            _path.Reset();
            _path.MoveTo(0, 0);
            _path.LineTo(viewWidth, 0);
            _path.LineTo(viewWidth, regularHeight);
            _path.CubicTo(viewWidth / 2, regularHeight + controlPointY, viewWidth / 2, regularHeight - controlPointY, 0, regularHeight);
            // Close adds the left edge back to the origin.
            _path.Close();
        }

        #endregion

        #region Private Methods

        private void Init(Context context)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.menu_featured_header, this);

            _path = new Path();

            _paint = new Paint();
            // Fill and stroke together paint the inside of the shape and its outline in the same
            // colour.
            _paint.SetStyle(Paint.Style.FillAndStroke);

            var color = ResourcesCompat.GetColor(Resources, Resource.Color.menu_featured_header_view, null);
            _paint.Color = new Color(color);
            // The transparent background shows only the drawn path. Having a background drawable
            // also lets the layout's OnDraw run.
            SetBackgroundColor(Android.Graphics.Color.Transparent);

            HeaderText = FindViewById<TextView>(Resource.Id.header_text_view);
            FeaturedProductText = FindViewById<TextView>(Resource.Id.featured_text_view);
            OrderNowButton = FindViewById<Button>(Resource.Id.order_now_button);
            FeaturedProductImage = FindViewById<MvxCachedImageView>(Resource.Id.featured_image_view);
        }

        #endregion
    }
}
