/*
 * Groups the views that a ConstraintLayout helper references into one screen-reader stop. The
 * helper marks itself important for accessibility and focusable. Before each layout pass it
 * refreshes its referenced ids and hides those views from accessibility. When it fills an
 * accessibility event, it drops its own text and lets each referenced view add its content, so the
 * group is read as the combined text of its members.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Accessibility;
using AndroidX.ConstraintLayout.Widget;

namespace WelneRo.Framework.Views
{
    public class ConstraintLayoutAccessibilityGroup : ConstraintHelper
    {
        public ConstraintLayoutAccessibilityGroup(Context context) : base(context)
        {
            Initialize();
        }

        public ConstraintLayoutAccessibilityGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public ConstraintLayoutAccessibilityGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ConstraintLayoutAccessibilityGroup(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        /// <summary>
        /// Runs from every constructor, including the JNI one, so the group becomes a screen-reader
        /// focus target however it is created.
        /// </summary>
        private void Initialize()
        {
            ImportantForAccessibility = ImportantForAccessibility.Yes;

            // https://developer.android.com/reference/android/view/View#setScreenReaderFocusable(boolean)
            if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
            {
                ScreenReaderFocusable = true;
            }
            else
            {
                // https://developer.android.com/reference/android/view/View#setScreenReaderFocusable(boolean)
                // https://developer.android.com/reference/android/view/View#setFocusable(boolean)
                Focusable = true;
            }
        }

        public override void UpdatePreLayout(ConstraintLayout container)
        {
            base.UpdatePreLayout(container);

            // GetReferencedIds can return null, and MIds then keeps its previous ids instead of
            // being cleared.
            int[] ids = GetReferencedIds();

            if (ids != null)
            {
                MIds = ids.ToList();
            }

            foreach (int id in MIds)
            {
                View view = container.GetViewById(id);

                if (view != null)
                {
                    // Hiding each member keeps the screen reader from stopping on it as well as on
                    // the group; ids with no view in the container are skipped.
                    view.ImportantForAccessibility = ImportantForAccessibility.No;
                }
            }
        }

        public override void OnPopulateAccessibilityEvent(AccessibilityEvent e)
        {
            base.OnPopulateAccessibilityEvent(e);

            if (Parent is ConstraintLayout constraintLayout)
            {
                // https://developer.android.com/reference/android/view/accessibility/AccessibilityRecord#setText(java.util.List%3C%3E)
                e.Text.Clear();

                // Uses the same MIds list as UpdatePreLayout, so the id order sets the reading
                // order; ids without a view in the parent are skipped.
                foreach (int id in MIds)
                {
                    constraintLayout.GetViewById(id)?.OnPopulateAccessibilityEvent(e);
                }
            }
        }
    }
}
