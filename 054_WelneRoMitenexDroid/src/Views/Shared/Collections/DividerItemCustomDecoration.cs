/*
 * Draws divider lines between RecyclerView rows and reserves room for them. GetItemOffsets adds
 * space after every child: below it in vertical mode, or to its right in horizontal mode. OnDraw
 * then paints the divider drawable into that space. A line is painted only when a row and the row
 * after it both count as items by ViewType. Rows of other types and the last row get no visible
 * line.
 */
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using Java.Lang;
using Exception = System.Exception;
using IDisposable = System.IDisposable;
using Object = Java.Lang.Object;

namespace WelneRo.Mitenex.Droid.Views.Shared.Collections
{
    public class DividerItemCustomDecoration : RecyclerView.ItemDecoration
    {
		private static readonly int[] Attrs = new int[]
        {
            global::Android.Resource.Attribute.ListDivider
        };
		private readonly Orientation _orientation;
		private Android.Graphics.Drawables.Drawable _divider;
		private readonly Android.Graphics.Rect _bounds = new Android.Graphics.Rect();

		public DividerItemCustomDecoration(Android.Content.Context context, Orientation orientation)
        {
			// The default divider comes from the theme's listDivider attribute. The styled
			// attributes are recycled at once, since only the drawable is kept.
			var styledAttributes = context.ObtainStyledAttributes(Attrs);
			_divider = styledAttributes.GetDrawable(0);
			styledAttributes.Recycle();
			_orientation = orientation;
		}

        public DividerItemCustomDecoration(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

		public void SetDrawable(Android.Graphics.Drawables.Drawable drawable)
        {
			_divider = drawable ?? throw new System.ArgumentNullException("drawable");
		}

		public override void OnDraw(Android.Graphics.Canvas c, RecyclerView parent, RecyclerView.State state)
        {
			if (parent.GetLayoutManager() == null)
            {
                return;
            }
            if (_orientation == Orientation.Vertical)
            {
                DrawVertical(c, parent);
                return;
            }

            DrawHorizontal(c, parent);
        }

		private void DrawVertical(Android.Graphics.Canvas canvas, RecyclerView parent)
        {
            canvas.Save();
            int left, right;
            // With ClipToPadding, the divider spans only the padded area and drawing is clipped to
            // it. Save and Restore keep that clip from affecting later drawing.
            if (parent.ClipToPadding)
            {
				left = parent.PaddingLeft;
                right = parent.Width - parent.PaddingRight;
                canvas.ClipRect(left, parent.PaddingTop, right, parent.Height - parent.PaddingBottom);
            }
            else
            {
				left = 0;
                right = parent.Width;
			}

            for (int i = 0, childCount = parent.ChildCount; i < childCount; i++)
            {
                Android.Views.View view = parent.GetChildAt(i);
                if (ShouldDrawItemDecoration(view, parent))
                {
                    parent.GetDecoratedBoundsWithMargins(view, _bounds);
                    // The divider sits at the bottom edge of the row, inside the offset from
                    // GetItemOffsets, and follows any animated translation. For example, a bounds
                    // bottom of 200, a TranslationY of 3.4 and an intrinsic height of 2 give a top
                    // of 201 and a bottom of 203.
                    int bottom = _bounds.Bottom + Math.Round(view.TranslationY);
                    int top = bottom - _divider.IntrinsicHeight;
                    _divider.SetBounds(left, top, right, bottom);
                    _divider.Draw(canvas);
                }
            }
            canvas.Restore();
        }

        private void DrawHorizontal(Android.Graphics.Canvas canvas, RecyclerView parent)
        {
			canvas.Save();
            int top, bottom;
			if (parent.ClipToPadding)
            {
				top = parent.PaddingTop;
                bottom = parent.Height - parent.PaddingBottom;
                canvas.ClipRect(parent.PaddingLeft, top, parent.Width - parent.PaddingRight, bottom);
            }
            else
            {
                top = 0;
                bottom = parent.Height;
            }

            for (int i = 0, childCount = parent.ChildCount; i < childCount; i++)
            {
				Android.Views.View view = parent.GetChildAt(i);
                if (ShouldDrawItemDecoration(view, parent))
                {
					parent.GetLayoutManager().GetDecoratedBoundsWithMargins(view, _bounds);
					// Horizontal mode mirrors the vertical case at the right edge, using the
					// intrinsic width and TranslationX.
					int right = _bounds.Right + Math.Round(view.TranslationX);
                    int left = right - _divider.IntrinsicWidth;
                    _divider.SetBounds(left, top, right, bottom);
                    _divider.Draw(canvas);
                }
            }
            canvas.Restore();
        }
        
		public override void GetItemOffsets(Android.Graphics.Rect outRect, Android.Views.View view, RecyclerView parent, RecyclerView.State state)
        {
            if (_orientation == Orientation.Vertical)
            {
                // Space is reserved for each child, even for those where ShouldDrawItemDecoration
                // returns false.
                outRect.Set(0, 0, 0, _divider.IntrinsicHeight);
                return;
            }

			outRect.Set(0, 0, _divider.IntrinsicWidth, 0);
        }

        private bool ShouldDrawItemDecoration(Android.Views.View view, RecyclerView parent)
        {
			RecyclerView.Adapter adapter = parent.GetAdapter();

			int position = parent.GetChildAdapterPosition(view);
            // A position of -1 means the view has no adapter position, and the last position has
            // no next row to compare with. With 5 items, only positions 0 to 3 are checked.
            if (position > -1 && position < adapter.ItemCount - 1)
            {
				int viewType = adapter.GetItemViewType(position);
                int nextViewType = adapter.GetItemViewType(position + 1);
                return ViewType.IsItem(viewType) && ViewType.IsItem(nextViewType);
			}
            return false;
        }
    }
}
