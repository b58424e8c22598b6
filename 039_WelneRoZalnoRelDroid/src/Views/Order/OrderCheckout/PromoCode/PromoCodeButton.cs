/*
 * A custom view that switches between an empty state and a state showing the entered code. Setting
 * PromoCode writes the code into the label and picks which of the two containers is visible.
 * Clicks anywhere on the view are passed on to subscribers as the OnClicked event.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using FlexiMvvm.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.PromoCode
{
    public class PromoCodeButton : RelativeLayout
    {
        /// <summary>
        /// Holds the click subscription handle for the view's lifetime; it is not disposed anywhere
        /// in this class.
        /// </summary>
        private IDisposable _promoCodeButtonClickSubscription;

        public PromoCodeButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        /// <summary>
        /// Raised with this view as sender and empty event args; with no subscribers a click does
        /// nothing.
        /// </summary>
        public event EventHandler OnClicked;

        /// <summary>
        /// The getter reads the label's text back, so the value may differ from what was set if the
        /// TextView changes it.
        /// </summary>
        public string PromoCode
        {
            get => PromoCodeText.Text;
            // Only this setter calls UpdateVisibility, so before the first assignment the
            // containers keep whatever visibility the layout file gives them.
            set
            {
                PromoCodeText.Text = value;
                UpdateVisibility();
            }
        }

        private RelativeLayout EmptyPromoCodeContainer { get; set; }
        private RelativeLayout NotEmptyPromoCodeContainer { get; set; }
        private ImageView AddImage { get; set; }
        private TextView AddText { get; set; }
        private ImageView RemoveImage { get; set; }
        private TextView PromoCodeText { get; set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            // Inflating with this as the root attaches the layout's views as children, which is
            // why FindViewById on this view finds them.
            inflater.Inflate(Resource.Layout.promo_code_button, this);

            EmptyPromoCodeContainer = FindViewById<RelativeLayout>(Resource.Id.EmptyPromoCodeContainer);
            NotEmptyPromoCodeContainer = FindViewById<RelativeLayout>(Resource.Id.NotEmptyPromoCodeContainer);
            AddImage = FindViewById<ImageView>(Resource.Id.PromoCodeAddImage);
            AddText = FindViewById<TextView>(Resource.Id.PromoCodeAddLabel);
            RemoveImage = FindViewById<ImageView>(Resource.Id.PromoCodeRemoveImage);
            PromoCodeText = FindViewById<TextView>(Resource.Id.PromoCodeLabel);

            _promoCodeButtonClickSubscription = this.ClickWeakSubscribe(ClickHandler);
        }

        private void ClickHandler(object sender, EventArgs e)
        {
            OnClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// For example, PromoCode = "  " counts as empty: the empty container is shown and the code
        /// container is gone. "SAVE10" shows the code container and hides the empty one.
        /// </summary>
        private void UpdateVisibility()
        {
            if (string.IsNullOrWhiteSpace(this.PromoCode))
            {
                EmptyPromoCodeContainer.Visibility = ViewStates.Visible;
                NotEmptyPromoCodeContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                EmptyPromoCodeContainer.Visibility = ViewStates.Gone;
                NotEmptyPromoCodeContainer.Visibility = ViewStates.Visible;
            }
        }
    }
}
