/*
 * Draws a points total as rows of disc images stacked vertically, ten per row, each row centred
 * horizontally. Setting PointsEarned rebuilds every row from scratch. Totals above fifty are
 * capped at five rows, and the last of these ends in an overflow text label instead of its tenth
 * disc. CreatePointsRow returns null for a non-positive count, so AddPointsRow simply skips that
 * row. The disc and label helpers give each child its margins or gravity.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class EarnedPointsView : LinearLayout
    {
        /// <summary>
        /// Cap on drawn discs. With PointsInRow at 10, this allows at most five rows.
        /// </summary>
        private const int MaxVisualisablePoints = 50;
        private const int PointsInRow = 10;
        /// <summary>
        /// Margins are given in dp and converted to pixels for the display density in
        /// GetPointImage.
        /// </summary>
        private const int PointImageTopMarginDp = 12;
        private const int PointImageRightMarginDp = 8;
        private int _pointsEarned;

        public EarnedPointsView(Context context) : base(context)
        {
            Init();
        }

        public EarnedPointsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public EarnedPointsView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public EarnedPointsView(
            Context context,
            IAttributeSet attrs,
            int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        protected EarnedPointsView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        public int PointsEarned
        {
            get => _pointsEarned;
            // Every assignment rebuilds the views, even when the value has not changed.
            set
            {
                _pointsEarned = value;
                UpdatePointsVisualisation();
            }
        }

        private void Init()
        {
            Orientation = Orientation.Vertical;
        }

        private void UpdatePointsVisualisation()
        {
            // Old rows are cleared first so that repeated assignments don't pile up rows.
            RemoveAllViews();

            var cappedPoints = PointsEarned > MaxVisualisablePoints ? MaxVisualisablePoints : PointsEarned;

            // For 23 points the remainder is 3 and the full-row count is (23 - 3) / 10 = 2. For 50
            // points the remainder is 0 and there are 5 full rows.
            var remainderPointsRow = cappedPoints % PointsInRow;
            var fullRowsCount = (cappedPoints - remainderPointsRow) / PointsInRow;

            // Below ten points (e.g. 7) only the partial row is added. For 0, or for a negative
            // total, the count is non-positive, CreatePointsRow returns null and the view stays
            // empty.
            if (fullRowsCount <= 0)
            {
                AddPointsRow(remainderPointsRow, false);
                return;
            }

            // Adds all but the last full row, which is handled below. For 23 this loop adds one
            // row, then the else branch adds a row of 10 and a row of 3.
            for (var i = 0; i < fullRowsCount - 1; i++)
            {
                AddPointsRow(PointsInRow);
            }

            // Tests the uncapped total. For 60 points the loop adds four full rows, and this
            // branch adds a fifth row of nine discs followed by the overflow label. Exactly 50
            // takes the else branch, and its remainder row of 0 is skipped.
            if (PointsEarned > MaxVisualisablePoints)
            {
                AddPointsRow(PointsInRow, true);
            }
            else
            {
                AddPointsRow(PointsInRow);
                AddPointsRow(remainderPointsRow);
            }
        }

        private LinearLayout CreatePointsRow(int rowCount, bool isOverflowRow = false)
        {
            if (rowCount <= 0)
            {
                return null;
            }

            var layoutParams = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
            {
                Gravity = GravityFlags.CenterHorizontal
            };
            var linearLayout = new LinearLayout(Context)
            {
                LayoutParameters = layoutParams
            };

            // Every slot but the last gets a disc. The last slot is either a disc or, in the
            // overflow row, the label.
            for (var i = 0; i < rowCount - 1; i++)
            {
                linearLayout.AddView(GetPointImage());
            }

            if (isOverflowRow)
            {
                linearLayout.AddView(GetEllipsisOverflowLabel());
            }
            else
            {
                linearLayout.AddView(GetPointImage());
            }

            return linearLayout;
        }

        private ImageView GetPointImage()
        {
            var layoutParams = new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            {
                TopMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, PointImageTopMarginDp, Resources.DisplayMetrics),
                RightMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, PointImageRightMarginDp, Resources.DisplayMetrics)
            };

            var image = new ImageView(Context)
            {
                LayoutParameters = layoutParams
            };
            image.SetImageResource(Resource.Drawable.points_disc);
            return image;
        }

        private TextView GetEllipsisOverflowLabel()
        {
            // Bottom gravity lines the label up with the bottom edge of the row, next to the
            // discs.
            var layoutParams = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
            {
                Gravity = GravityFlags.Bottom
            };

            var textView = new TextView(Context, null, 0, Resource.Style.TextAppearance_CalleTro_Premier3_GreensCrush)
            {
                Text = Strings.Order_Confirmation_Earned_Points_Overflow_Text,
                LayoutParameters = layoutParams
            };
            textView.SetLineSpacing(0f, 0f);

            // FirstBaselineToTopHeight exists only from API 28 (P), so it is set only on those
            // versions.
            if ((int)Android.OS.Build.VERSION.SdkInt >= (int)Android.OS.BuildVersionCodes.P)
            {
                textView.FirstBaselineToTopHeight = 0;
            }

            textView.SetIncludeFontPadding(false);
            return textView;
        }

        private void AddPointsRow(int rowCount, bool isOverflowRow = false)
        {
            var pointsRow = CreatePointsRow(rowCount, isOverflowRow);
            if (pointsRow != null)
            {
                AddView(pointsRow);
            }
        }
    }
}
