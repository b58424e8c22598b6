/*
 * Shows a title, a description and a link-style text from an inflated layout. The title and
 * description are private and can only be changed through their setters. The link text view is
 * also exposed as a property, so callers can reach the view itself as well as its text.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Views;
using AndroidX.Core.Content.Resources;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class InfoFieldWithNavigateView : LinearLayout
    {
        private TextView _titleTextView;
        private TextView _descriptionTextView;

        public InfoFieldWithNavigateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public TextView TextLinkTextView { get; private set; }

        public void SetTitleText(string text)
        {
            _titleTextView.Text = text;
        }

        public void SetDescriptionText(string text)
        {
            _descriptionTextView.Text = text;
        }

        public void SetTextLinkText(string text)
        {
            TextLinkTextView.Text = text;
        }

        private void Init(Context context)
        {
            // Init runs in the only constructor, so the fields are set before any setter can be
            // called; each setter assumes its view was found here.
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_info_field_with_navigate, this);

            _titleTextView = FindViewById<TextView>(Resource.Id.info_field_with_navigate_header_text_view);
            _descriptionTextView = FindViewById<TextView>(Resource.Id.info_field_with_navigate_text_view);
            TextLinkTextView = FindViewById<TextView>(Resource.Id.info_field_with_navigate_link_text_view);
        }
    }
}
