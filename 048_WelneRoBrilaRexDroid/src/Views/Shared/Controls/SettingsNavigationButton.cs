/*
 * A relative layout used as a settings row. It inflates the sh_settings_nav_button layout and
 * finds the title TextView. When it is built from XML, it reads the title attribute of the
 * SettingsNavigationButton styleable into Text. The code-only constructor passes no attributes, so
 * the title then comes only from the layout or from a later Text assignment.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Shared.Controls
{
    public class SettingsNavigationButton : RelativeLayout
    {
        private TextView _titleTextView;

        public SettingsNavigationButton(Context context) 
            : base(context)
        {
            Initialize(context);
        }

        public SettingsNavigationButton(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            Initialize(context, attrs);
        }

        public SettingsNavigationButton(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs);
        }

        public SettingsNavigationButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context, attrs);
        }

        protected SettingsNavigationButton(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Forwards to the title view. If the view was never found, for example on an instance
        /// created from a JNI handle, reads return null and writes are ignored.
        /// </summary>
        public string Text
        {
            get => _titleTextView?.Text;
            set
            {
                if (_titleTextView != null)
                {
                    _titleTextView.Text = value;
                }
            }
        }

        private void Initialize(Context context, IAttributeSet attrs = null)
        {
            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.sh_settings_nav_button, this);

            _titleTextView = FindViewById<TextView>(Resource.Id.shSettingsNavButtonTitleTextView);

            if (attrs != null)
            {
                var attributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.SettingsNavigationButton, 0, 0);

                // Recycle is in finally, so the styled attributes are released even if reading the
                // title throws.
                try
                {
                    // This goes through the Text setter, which needs _titleTextView to be set
                    // already, so it must stay after the FindViewById lookup.
                    Text = attributes.GetString(Resource.Styleable.SettingsNavigationButton_title);
                }
                finally
                {
                    attributes.Recycle();
                }
            }
        }
    }
}
