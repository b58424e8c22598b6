/*
 * A compound Android view that shows a description line and a prepared-time line. Each constructor
 * that takes a Context inflates a shared layout into the view and keeps its two text views. When
 * the view is built from XML, it seeds the texts from its styled attributes. DescriptionText and
 * TimeText read and write those text views. The binding extensions set these same properties.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using System;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    public class TimeInformationView : LinearLayout
    {
        /// <summary>
        /// Both text fields stay null until Initialize runs. The protected IntPtr constructor never
        /// calls it, so the properties must cope with null.
        /// </summary>
        private TextView _descriptionTextView;
        private TextView _timePrepareTextView;

        public TimeInformationView(Context context) : base(context)
        {
            Initialize(context);
        }

        public TimeInformationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context, attrs);
        }

        public TimeInformationView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context, attrs);
        }

        public TimeInformationView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context, attrs);
        }

        // Constructor for java
        protected TimeInformationView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string DescriptionText
        {
            // Returns null when the text view was never found or initialised. The setter then does
            // nothing, so no exception is thrown.
            get { return _descriptionTextView?.Text; }
            set
            {
                if (_descriptionTextView != null)
                    _descriptionTextView.Text = value;
            }
        }

        public string TimeText
        {
            get { return _timePrepareTextView?.Text; }
            set
            {
                if (_timePrepareTextView != null)
                    _timePrepareTextView.Text = value;
            }
        }

        /// <summary>
        /// Inflating with this as the root attaches the layout's views as children. That is why
        /// FindViewById can find the two text views straight after the call.
        /// </summary>
        private void Initialize(Context context, IAttributeSet attrs = null)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.layout_pickup_time_information, this);

            _descriptionTextView = FindViewById<TextView>(Resource.Id.pickup_time_information_description_textview);
            _timePrepareTextView = FindViewById<TextView>(Resource.Id.pickup_time_information_value_textview);

            // attrs is null only for the Context-only constructor. In that case the view is
            // created in code, so there is no XML styling to apply.
            if (attrs != null)
            {
                // Styling
                var styledAttributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.TimeInformationView, 0, 0);
                try
                {
                    // The attribute overrides the text only when it is present. A missing
                    // attribute leaves whatever the inflated layout already shows.
                    if (styledAttributes.HasValue(Resource.Styleable.TimeInformationView_descriptionText))
                        DescriptionText = styledAttributes.GetString(Resource.Styleable.TimeInformationView_descriptionText);

                    if (styledAttributes.HasValue(Resource.Styleable.TimeInformationView_timeText))
                        TimeText = styledAttributes.GetString(Resource.Styleable.TimeInformationView_timeText);
                }
                finally
                {
                    // Recycling in finally releases the styled-attribute array even if reading a
                    // value throws.
                    styledAttributes.Recycle();
                }
            }
        }
    }
}
