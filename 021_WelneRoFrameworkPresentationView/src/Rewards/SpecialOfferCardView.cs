/*
 * A ConstraintLayout that exposes an image card, name and description text views, and in-store and
 * in-app redeem buttons, which SpecialOfferCardViewHolder binds to. Each of the four constructors
 * calls Initialize after its base constructor, so every creation path runs the same setup.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public partial class SpecialOfferCardView : ConstraintLayout
    {
        public SpecialOfferCardView(Context context)
          : base(context)
        {
            Initialize();
        }

        public SpecialOfferCardView(Context context, IAttributeSet attrs)
          : base(context, attrs)
        {
            Initialize();
        }

        public SpecialOfferCardView(Context context, IAttributeSet attrs, int defStyleAttr)
          : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        /// <summary>
        /// This JNI-handle constructor is used by the Xamarin.Android runtime when it wraps an
        /// existing Java object, and it runs Initialize as well.
        /// </summary>
        protected SpecialOfferCardView(nint javaReference, JniHandleOwnership transfer)
          : base(javaReference, transfer)
        {
            Initialize();
        }

        /// <summary>
        /// The child view properties have private setters, so only this class assigns them; holders
        /// read them after construction.
        /// </summary>
        public ImageCardView OfferImageCardView { get; private set; }

        public TextView NameTextView { get; private set; }

        public TextView DescriptionTextView { get; private set; }

        public Button RedeemInStoreButton { get; private set; }

        public Button RedeemInAppButton { get; private set; }
    }
}
