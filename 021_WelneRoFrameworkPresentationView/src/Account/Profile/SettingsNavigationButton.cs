/*
 * A RelativeLayout-based button that inflates a layout holding a title TextView and exposes that
 * title as Text. It can set the text from android:text when created from XML.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Account.Profile
{
    /// <summary>
    /// This registered Java name, not the C# namespace, is the one XML layouts must use to inflate
    /// this view.
    /// </summary>
    [Register("WelneRo.Framework.Presentation.Views.Account.SettingsNavigationButton")]
    public class SettingsNavigationButton : RelativeLayout
    {
        private TextView _titleTextView;

        public SettingsNavigationButton(Context context) : base(context)
        {
            Initialize(context);
        }

        public SettingsNavigationButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context, attrs);
        }

        public SettingsNavigationButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs);
        }

        public SettingsNavigationButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context, attrs);
        }

        /// <summary>
        /// This JNI constructor skips Initialize, so _titleTextView stays null: Text then reads
        /// null and ignores writes.
        /// </summary>
        protected SettingsNavigationButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Null-guarded, so on an uninitialised button reads give null and writes do nothing.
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
            // Inflating with this as root attaches the inflated layout as a child of this view, so
            // the FindViewById below searches inside it.
            LayoutInflater.From(context).Inflate(Resource.Layout.layout_settings_navigation_button, this);

            _titleTextView = FindViewById<TextView>(Resource.Id.settingsnavigationbutton_title_textview);

            if (attrs != null)
            {
                TypedArray attribs = context.ObtainStyledAttributes(attrs, Resource.Styleable.SettingsNavigationButton, 0, 0);
                try
                {
                    // Passing no defStyleAttr or defStyleRes means only the attributes written in
                    // the XML are read, and a missing android:text gives null.
                    Text = attribs.GetString(Resource.Styleable.SettingsNavigationButton_android_text);  
                }
                finally
                {
                    // Recycle sits in finally, so the TypedArray is released even when reading or
                    // setting the text throws.
                    attribs.Recycle();
                }
            }
        }
    }
}
