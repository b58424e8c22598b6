/*
 * Pairs an icon with a message text and offers four styles. Each style swaps the icon drawable and
 * the text appearance together, so the two stay matched. Each style call replaces both values, so
 * calling another style later undoes the earlier one rather than combining with it. Both views are
 * also exposed for direct changes.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class InformationView : LinearLayout
    {
        public InformationView(Android.App.Activity activity) : base(activity)
        {
            Init(activity);
        }

        public InformationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public ImageView InformationIconImageView { get; private set; }

        public TextView InformationTextView { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_information, this);

            InformationIconImageView = FindViewById<ImageView>(Resource.Id.information_info_image_view);
            InformationTextView = FindViewById<TextView>(Resource.Id.information_info_text_view);
        }

        /// <summary>
        /// No style method touches the text itself; set InformationTextView.Text separately.
        /// </summary>
        public void SetInformationStlye()
        {
            InformationIconImageView.SetImageResource(Resource.Drawable.information_text_icon_blue);
            InformationTextView.SetTextAppearance(Resource.Style.TextAppearance_CalleTro_Translations_Black);
        }

        public void SetValidStlye()
        {
            InformationIconImageView.SetImageResource(Resource.Drawable.information_success_icon);
            InformationTextView.SetTextAppearance(Resource.Style.TextAppearance_CalleTro_Variant2_Green);
        }

        public void SetErrorStlye()
        {
            InformationIconImageView.SetImageResource(Resource.Drawable.information_error_icon);
            InformationTextView.SetTextAppearance(Resource.Style.TextAppearance_CalleTro_Variant1_Red);
        }

        public void SetWarningStlye()
        {
            InformationIconImageView.SetImageResource(Resource.Drawable.information_warning_icon);
            InformationTextView.SetTextAppearance(Resource.Style.TextAppearance_CalleTro_Variant3_Orange);
        }
    }
}
