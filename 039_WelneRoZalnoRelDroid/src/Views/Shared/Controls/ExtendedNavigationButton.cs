/*
 * A navigation row built from an inflated layout with a header, title, subtitle, top and bottom
 * dividers and a right icon. The boolean properties switch single parts between Visible and Gone,
 * and the Header setter also hides the header when the text is blank. SetActiveState and
 * SetDisableState change several parts at once and both write Enabled, so when both are called the
 * later call decides whether the row is enabled. AfterInit lets subclasses adjust the parts once
 * they are found.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class ExtendedNavigationButton : LinearLayout
    {
        public ExtendedNavigationButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        private TextView TitleTextView { get; set; }

        private TextView SubtitleTextView { get; set; }

        public TextView HeaderTextView { get; private set; }

        private DividerLine TopDividerLine { get; set; }

        private DividerLine BottomDividerLine { get; set; }

        private ImageView RightIconImageView { get; set; }

        /// <summary>
        /// The getters count Invisible as visible, because they only test for Gone. The setters
        /// only ever write Visible or Gone.
        /// </summary>
        public bool IsTopDividerVisible
        {
            get => TopDividerLine.Visibility != ViewStates.Gone;
            set => TopDividerLine.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public bool IsBottomDividerVisible
        {
            get => BottomDividerLine.Visibility != ViewStates.Gone;
            set => BottomDividerLine.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public bool IsHeaderVisible
        {
            get => HeaderTextView.Visibility != ViewStates.Gone;
            set => HeaderTextView.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public bool IsTextVisible
        {
            get => TitleTextView.Visibility != ViewStates.Gone;
            set => TitleTextView.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public string Text
        {
            get => TitleTextView.Text;
            set => TitleTextView.Text = value;
        }

        public string Header
        {
            get => HeaderTextView.Text;
            set
            {
                // Null, empty or whitespace text hides the header. Setting "   " hides it but
                // still stores the spaces as text.
                HeaderTextView.Visibility = string.IsNullOrWhiteSpace(value) ? ViewStates.Gone : ViewStates.Visible;
                HeaderTextView.Text = value;
            }
        }

        public string Subtitle
        {
            get => SubtitleTextView.Text;
            set => SubtitleTextView.Text = value;
        }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_extended_navigation_button, this);

            HeaderTextView = FindViewById<TextView>(Resource.Id.extended_navigation_button_header_text_view);
            TitleTextView = FindViewById<TextView>(Resource.Id.extended_navigation_button_title_text_view);
            SubtitleTextView = FindViewById<TextView>(Resource.Id.extended_navigation_button_subtitle_text_view);
            TopDividerLine = FindViewById<DividerLine>(Resource.Id.extended_navigation_button_top_divider_line);
            BottomDividerLine = FindViewById<DividerLine>(Resource.Id.extended_navigation_button_bottom_divider_line);
            RightIconImageView = FindViewById<ImageView>(Resource.Id.extended_navigation_button_icon_image_view);

            // Called from the constructor after all parts are found, so it runs before any
            // subclass constructor body.
            AfterInit();
        }

        protected virtual void AfterInit()
        {
        }

        /// <summary>
        /// Active shows both dividers and the icon and enables the row; inactive removes them with
        /// Gone and disables it. This overrides any earlier IsTopDividerVisible or
        /// IsBottomDividerVisible setting.
        /// </summary>
        public void SetActiveState(bool isActive)
        {
            TopDividerLine.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
            BottomDividerLine.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
            RightIconImageView.Visibility = isActive ? ViewStates.Visible : ViewStates.Gone;
            Enabled = isActive;
        }

        public void SetDisableState(bool disable)
        {
            // Disabled shows the subtitle, lays the button_dim colour over the row as a foreground
            // drawable and disables it. Enabled hides the subtitle and uses a transparent
            // foreground.
            SubtitleTextView.Visibility = disable ? ViewStates.Visible : ViewStates.Gone;
            Color dimColor = disable
                ? new Color(ResourcesCompat.GetColor(Resources,
                    Resource.Color.button_dim, null))
                : Color.Transparent;
            Foreground = new ColorDrawable(dimColor);

            Enabled = !disable;
        }
    }
}
