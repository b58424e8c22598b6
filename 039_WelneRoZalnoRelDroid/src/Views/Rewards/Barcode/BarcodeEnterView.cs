/*
 * A compound LinearLayout for entering or scanning a barcode. When it is built from XML, it
 * inflates its own layout into itself and exposes the input layout, edit text, scan button and
 * continue button for the host to bind. It also sets the header text and attaches a
 * BarcodeNumberTextWatcher to the edit text.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidSting = Android.Resource.String;
using AndroidX.AppCompat.App;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Shared.TextWatchers;
using System;
using Google.Android.Material.TextField;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.Barcode
{
    public class BarcodeEnterView : LinearLayout
    {
        public BarcodeEnterView(Context context, IAttributeSet attrs) : base(context, attrs) => Init(context);

        public TextInputLayout BarcodeTextInputLayout { get; private set; }

        public TextInputEditText BarcodeTextInputEditText { get; private set; }

        public ImageButton ScaneBarcodeImageButton { get; private set; }

        public Button ContinueButon { get; private set; }

        private void Init(Context context)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Inflating with this as root adds the layout's views as children, so the FindViewById
            // calls below can find them.
            inflater.Inflate(Resource.Layout.barcode_enter_view_layout, this);

            BarcodeTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.barcode_text_input_layout);
            BarcodeTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.barcode_text_input_edit_text);

            ScaneBarcodeImageButton = FindViewById<ImageButton>(Resource.Id.scane_barcode_image_button);
            ContinueButon = FindViewById<Button>(Resource.Id.barcode_continue_button);

            TextView barcodeTitleLabel = FindViewById<TextView>(Resource.Id.barcodeHeaderTextView);
            barcodeTitleLabel.Text = Strings.Barcode_Enter_Header_Text;

            // The watcher sees every change to the field, including text set through bindings.
            BarcodeTextInputEditText.AddTextChangedListener(new BarcodeNumberTextWatcher());
        }

    }
}
