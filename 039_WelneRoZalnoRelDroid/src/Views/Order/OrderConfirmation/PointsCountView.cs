/*
 * A LinearLayout that fills itself from a layout resource and shows a formatted "points earned"
 * message, rewriting the text each time the count is set.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderConfirmation
{
    public class PointsCountView : LinearLayout
    {
        TextView _pointsCountTextView;

        int _pointsEarned;
        public int PointsEarned
        {
            get { return _pointsEarned; }
            set
            {
                _pointsEarned = value;
                // The text view comes from Initialize in the constructor, so the setter can run on
                // any constructed instance; the getter returns the stored number, not the text.
                _pointsCountTextView.Text = string.Format(Strings.You_Earned_Points, value);
            }
        }

        public PointsCountView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        void Initialize(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated children to this view, which lets
            // FindViewById below find the text view.
            inflater.Inflate(Resource.Layout.OrderConfirmationPointsView, this);
            _pointsCountTextView = FindViewById<TextView>(Resource.Id.ConfirmationPointsCountView_PointsCountTextView);
        }
    }
}
