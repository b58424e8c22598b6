/*
 * A promo code row that switches between two looks: an add button when no code is applied, and an
 * applied title with a description when one is. Each public constructor inflates the row and
 * caches its child views. SetPromocodeAddedState then toggles the visibility of those cached views
 * and swaps the right-hand icon. The description text is read and written through
 * AddedPromocodeDescriptonText. The JNI-handle constructor runs no Initialize, so its cached child
 * fields stay unset.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Object = Java.Lang.Object;

namespace WelneRo.Framework.Presentation.Views.OrderPromoCode
{
    public class OrderPromoCodeView : LinearLayout
    {
        private bool _isPromocodeAdded;
        private Button _addPromocodeButton;
        private TextView _addedPromocodeTextView;
        private ImageView _rightImageView;

        public OrderPromoCodeView(Context context) : base(context)
        {
            Initialize(context);
        }

        public OrderPromoCodeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public OrderPromoCodeView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public OrderPromoCodeView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        protected OrderPromoCodeView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView AddedPromocodeDescriptonTextView { get; private set; }

        /// <summary>
        /// Reads and writes straight through to the description text view, which exists only once
        /// Initialize has run.
        /// </summary>
        public string AddedPromocodeDescriptonText
        {
            get
            {
                return AddedPromocodeDescriptonTextView.Text;
            }
            set
            {
                AddedPromocodeDescriptonTextView.Text = value;
            }
        }

        private void Initialize(Context context)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.order_promo_code, this);

            // Gives the row wrap-content size in both dimensions and marks it as important for
            // accessibility so accessibility services report it.
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            ImportantForAccessibility = ImportantForAccessibility.Yes;

            // The four child views are cached in fields so SetPromocodeAddedState can toggle them
            // without searching again.
            _addPromocodeButton = FindViewById<Button>(Resource.Id.promo_code_button_add_promocode_title_button);
            _addedPromocodeTextView = FindViewById<TextView>(Resource.Id.promo_code_button_applied_promocode_title_textview);
            AddedPromocodeDescriptonTextView = FindViewById<TextView>(Resource.Id.promo_code_button_promocode_description_textview);
            _rightImageView = FindViewById<ImageView>(Resource.Id.promo_code_button_right_icon_imageview);
        }

        /// <summary>
        /// Stores the flag, then sets all four pieces in one pass. True hides the add button, shows
        /// the applied title and description and sets the remove icon. False does the reverse and
        /// sets the disclosure arrow. Repeating the same value gives the same result.
        /// </summary>
        public void SetPromocodeAddedState(bool isPromocodeAdded)
        {
            _isPromocodeAdded = isPromocodeAdded;
            if (_isPromocodeAdded)
            {
                _addPromocodeButton.Visibility = ViewStates.Gone;
                _addedPromocodeTextView.Visibility = ViewStates.Visible;
                AddedPromocodeDescriptonTextView.Visibility = ViewStates.Visible;
                _rightImageView.SetImageResource(Resource.Drawable.ic_remove_secondary_24);
            }
            else
            {
                _addPromocodeButton.Visibility = ViewStates.Visible;
                _addedPromocodeTextView.Visibility = ViewStates.Gone;
                AddedPromocodeDescriptonTextView.Visibility = ViewStates.Gone;
                _rightImageView.SetImageResource(Resource.Drawable.ic_disclosure_indicator_small_24);
            }
        }
    }
}
