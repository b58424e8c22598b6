/*
 * Shows a centered progress bar over its child views and, while loading, disables one set of views
 * and makes another set invisible. Setting IsLoading calls SetIsLoading, which updates the
 * progress bar, then both view lists through OnLoadingChanged, then the registered delegate. Each
 * layout pass collects every child that is not a ProgressBar into the hiding list, so content
 * placed inside this layout hides automatically. Views outside it are registered through
 * AddAffectedViews or AddHidingViews. Subclasses can override each of the three virtual steps.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Weak.Delegates;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator
{
    public class CoordinatorActivityIndicatorLayout : RelativeLayout
    {
        private bool _isLoading;

        /// <summary>
        /// Views made invisible while loading, filled by OnLayout from the children and by
        /// AddHidingViews.
        /// </summary>
        private readonly List<View> _hidingViews = new List<View>();
        /// <summary>
        /// Views disabled rather than hidden while loading; only AddAffectedViews fills this list.
        /// </summary>
        private readonly List<View> _affectedViews = new List<View>();

        /// <summary>
        /// Holds a single listener, which SetOnIsLoadingDelegate replaces; it stays null until that
        /// method is called.
        /// </summary>
        private WeakAction<bool> _onActionOnLoadingWeakAction;

        public CoordinatorActivityIndicatorLayout(Context context) : base(context)
        {
            Initialize();
        }

        public CoordinatorActivityIndicatorLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public CoordinatorActivityIndicatorLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CoordinatorActivityIndicatorLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public CoordinatorActivityIndicatorLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        public ProgressBar ProgressBar { get; private set; }

        public bool IsLoading
        {
            get => _isLoading;
            // Every assignment reapplies the state and notifies the delegate, even when the value
            // is unchanged.
            set
            {
                _isLoading = value;
                SetIsLoading(value, _affectedViews, _hidingViews);
            }
        }

        /// <summary>
        /// Every constructor calls this, so the bar is created in code at its natural size and
        /// centered by CenterInParent, before any children declared in XML are added.
        /// </summary>
        public void Initialize()
        {
            ProgressBar = new ProgressBar(Context);
            var layoutParams = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            layoutParams.AddRule(LayoutRules.CenterInParent);
            ProgressBar.LayoutParameters = layoutParams;
            AddView(ProgressBar);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Children are laid out first; the loop only sorts them into the progress bar and the
            // hiding list.
            base.OnLayout(changed, l, t, r, b);

            for (var i = 0; i < ChildCount; i++)
            {
                var view = GetChildAt(i);
                // Any ProgressBar child, including the one from Initialize, is kept out of the
                // hiding list; if there are several, the property ends up on the one with the
                // highest index.
                if (view is ProgressBar progressBar)
                {
                    ProgressBar = progressBar;
                    continue;
                }

                // OnLayout runs on every layout pass, so this check stops a child from being added
                // again each time.
                if (!_hidingViews.Contains(view))
                {
                    _hidingViews.Add(view);
                }
            }
        }

        public void AddAffectedViews(params View[] affectedViews)
        {
            _affectedViews.AddRange(affectedViews);
        }

        public void AddHidingViews(params View[] hidingViews)
        {
            _hidingViews.AddRange(hidingViews);
        }

        public void SetOnIsLoadingDelegate(Action<bool> actionOnLoading)
        {
            // Replaces any earlier listener. NotifyDelegate goes through the WeakAction's
            // TryGetTarget before it invokes the callback.
            _onActionOnLoadingWeakAction = new WeakAction<bool>(actionOnLoading);
        }

        protected virtual void SetIsLoading(bool isLoading, ICollection<View>? affectedViews, ICollection<View>? hidingViews)
        {
            if (ProgressBar != null)
            {
                // The bar is made Invisible rather than Gone, so it keeps its space and the
                // content does not shift when loading ends.
                ProgressBar.Visibility = isLoading ? ViewStates.Visible : ViewStates.Invisible;
            }

            // Views are updated before the delegate runs, so the callback already sees the new
            // enabled and visibility states.
            OnLoadingChanged(isLoading, affectedViews, hidingViews);

            NotifyDelegate(isLoading);
        }

        protected virtual void OnLoadingChanged(bool isLoading, ICollection<View> affectedViews, ICollection<View> hidingViews)
        {
            if (affectedViews != null && affectedViews.Any())
            {
                // Iterates a ToList snapshot, so a change to the collection during the loop does
                // not break enumeration.
                foreach (var view in affectedViews.ToList())
                {
                    view.Enabled = !isLoading;
                }
            }

            if (hidingViews != null && hidingViews.Any())
            {
                foreach (var view in hidingViews.ToList())
                {
                    // With isLoading true, each hiding view becomes Invisible and each affected
                    // view gets Enabled false; with false, they get Visible and true again.
                    view.Visibility = !isLoading ? ViewStates.Visible : ViewStates.Invisible;
                }
            }
        }

        /// <summary>
        /// Does nothing when no delegate is set or when TryGetTarget yields no target.
        /// </summary>
        protected virtual void NotifyDelegate(bool isLoading)
        {
            if (_onActionOnLoadingWeakAction != null && _onActionOnLoadingWeakAction.TryGetTarget(out var target))
            {
                _onActionOnLoadingWeakAction.Invoke(target, isLoading);
            }
        }
    }
}
