/*
 * Custom layout that inflates the divider line layout resource into itself when it is built from
 * XML attributes, so other layouts can place it as one element.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

public class DividerLine : LinearLayout
{
    public DividerLine(Context context, IAttributeSet? attrs) : base(context, attrs)
    {
        Init(context);
    }

    private void Init(Context context)
    {
        var layoutInflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService)!;
        layoutInflater.Inflate(Resource.Layout.divider_line_control, this);
    }
}
