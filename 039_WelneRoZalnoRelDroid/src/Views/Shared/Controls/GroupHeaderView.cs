/*
 * A header with a single title text view from an inflated layout. Only the XML constructor reads
 * the groupTitle attribute; the other two leave the title as the layout sets it until
 * TitleTextView is changed.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class GroupHeaderView : LinearLayout
    {
        public GroupHeaderView(Android.App.Activity activity) : base(activity)
        {
            Init(activity);
        }

        public GroupHeaderView(Context context) : base(context)
        {
            Init(context);
        }

        public GroupHeaderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The title view must be found by Init before the attribute value is written to it.
            // The TypedArray is recycled in finally whether or not that write succeeds.
            Init(context);

            var attr = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.GroupHeaderView, 0, 0);
            try
            {
                var title = attr.GetString(Resource.Styleable.GroupHeaderView_groupTitle);
                TitleTextView.Text = title;
            }
            finally
            {
                attr.Recycle();
            }
        }

        public TextView TitleTextView { get; private set; }

        private void Init(Context context)
        {
            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_group_header, this);
            TitleTextView = FindViewById<TextView>(Resource.Id.group_header_title_text_view);
        }
    }
}
