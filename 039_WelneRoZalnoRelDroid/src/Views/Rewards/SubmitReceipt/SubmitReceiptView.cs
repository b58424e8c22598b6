/*
 * Bindable layout in the rewards views that offers a submit-receipt action and shows a QR code.
 * Each public constructor inflates the layout into the view and captures the submit container and
 * the QR image. Bind then makes the whole container clickable for SubmitReceiptCommand. It also
 * turns the view model's QrCode string into a bitmap through a converter.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using AndroidX.Fragment.App;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Navigation;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.SubmitReceipt
{
    public class SubmitReceiptView : BindableLinearLayout<SubmitReceiptViewModel>
    {
        #region Controls
    
        private LinearLayout _submitButtonContainer;
        private ImageView _qrCodeImage;

        #endregion

        #region Constructors
        
        public SubmitReceiptView(Context context)
            : base(context)
        {
            Initialize();
        }

        public SubmitReceiptView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public SubmitReceiptView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object. It does not call
        /// Initialize, so the control fields stay unset for instances created this way.
        /// </summary>
        protected SubmitReceiptView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            var inflater = Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            // Inflating with this view as root adds the layout's contents as its children and
            // returns this view, so the FindViewById calls below search those new children.
            var view = inflater.Inflate(Resource.Layout.submit_receipt_view, this);

            _submitButtonContainer = view.FindViewById<LinearLayout>(Resource.Id.submit_button_container);
            _qrCodeImage = view.FindViewById<ImageView>(Resource.Id.qr_code_image);
        }

        public override void Bind(BindingSet<SubmitReceiptViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The binding targets the container, not a single button, so a tap anywhere in it runs
            // the command.
            bindingSet.Bind(_submitButtonContainer).For(v => v.ClickBinding()).To(vm => vm.SubmitReceiptCommand);
            // QrCode is a string, and the converter turns it into a Bitmap before it reaches the
            // image view.
            bindingSet.Bind(_qrCodeImage).For(v => v.SetImageBitmapBinding()).To(vm => vm.QrCode).WithConversion<StringToQrCodeBitmapValueConverter>();
        }

        #endregion
    }
}
