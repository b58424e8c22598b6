/*
 * Row of dot indicators for a pager, with an accessibility description. SetPagesCount rebuilds the
 * dots and marks the one at the stored current index. SetCurrentPage stores the index and restyles
 * every dot. Because the index is kept between calls, the two methods can be called in either
 * order. The description gives the current page as a one-based number out of the dot count.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Common.Resources;
using Java.Lang;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.PageControl
{
    public class PageControlView : LinearLayout
    {
        private LayoutInflater _layoutInflater;

        private int _currentPageIndex;

        /// <summary>
        /// Holds the dots in the same order as the child views, so list indexes match page indexes.
        /// </summary>
        private List<ImageView> _indicators = new List<ImageView>();

        public PageControlView(Context context) : base(context)
        {
            Initialize(context);
        }

        public PageControlView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public PageControlView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public PageControlView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        protected PageControlView(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Example: current index 1 with 4 dots formats the arguments 2 and 4.
        /// </summary>
        public override ICharSequence ContentDescriptionFormatted =>
            new String(string.Format(Strings.Accessibility_PageControl_Format_Text, _currentPageIndex + 1, _indicators.Count));

        public void SetCurrentPage(int pageIndex)
        {
            // An index outside the range is still stored; no dot is selected, and the description
            // uses that value.
            _currentPageIndex = pageIndex;

            for (int index = 0; index < _indicators.Count; index++)
            {
                // Every dot is restyled, so the previously selected dot is reset to the default
                // background.
                if (index == pageIndex)
                {
                    SetIndicatorSelected(_indicators[index]);
                }
                else
                {
                    SetIndicatorUnselected(_indicators[index]);
                }
            }
        }

        public void SetPagesCount(int pagesCount)
        {
            RemoveAllViews();
            _indicators.Clear();

            for (int index = 0; index < pagesCount; index++)
            {
                // With a null root the inflated dot has no layout params yet. AddView supplies
                // LinearLayout params, which support margins, so the cast further down works.
                var circleIndicatorView = (ImageView)_layoutInflater.Inflate(Resource.Layout.page_indicator_view, null);

                // Only the current dot is styled here; the others keep the background from their
                // layout.
                if (index == _currentPageIndex)
                {
                    SetIndicatorSelected(circleIndicatorView);
                }

                _indicators.Add(circleIndicatorView);
                AddView(circleIndicatorView);

                // Read after AddView, because the params only exist from that point. Margins
                // changed on this same object take effect at the next layout.
                var viewLayoutParams = (ViewGroup.MarginLayoutParams)circleIndicatorView.LayoutParameters;

                // GetDimension returns pixels as a float, and the cast truncates it. The same
                // margin goes on both sides of every dot.
                int circleIndicatorMargin = (int)Resources.GetDimension(Resource.Dimension.page_control_large_margin);

                viewLayoutParams.LeftMargin = circleIndicatorMargin;
                viewLayoutParams.RightMargin = circleIndicatorMargin;
            }
        }

        private void Initialize(Context context)
        {
            _layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Marks the row as important, so accessibility services report it and read its
            // formatted description.
            ImportantForAccessibility = ImportantForAccessibility.Yes;
        }

        private void SetIndicatorSelected(ImageView imageView)
        {
            imageView?.SetBackgroundResource(Resource.Drawable.indicator_menu_features_selected);
        }

        private void SetIndicatorUnselected(ImageView imageView)
        {
            imageView?.SetBackgroundResource(Resource.Drawable.indicator_menu_features_default);
        }
    }
}
