/*
 * Control that inflates the selection layout into itself and exposes its pick-up button, delivery
 * button and description text view for the owning screen to wire up. It attaches no handlers of
 * its own.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

public class SelectionView : LinearLayout
{
    public SelectionView(Context context, IAttributeSet? attrs) : base(context, attrs)
    {
        Init(context);
    }
    
    public Button PickUpButton { get; private set; }
    public Button DeliveryButton { get; private set; }
    public TextView DescriptionText { get; private set; }


    /// <summary>
    /// The lookups run right after inflation, so the three properties are set by the time the
    /// constructor returns.
    /// </summary>
    private void Init(Context context)
    {
        var layoutInflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService)!;
        layoutInflater.Inflate(Resource.Layout.selection_control, this);
        PickUpButton = FindViewById<Button>(Resource.Id.pickUpButton);
        DeliveryButton = FindViewById<Button>(Resource.Id.deliveryButton);
        DescriptionText = FindViewById<TextView>(Resource.Id.usingDescriptionTextView);
    }
}
