using System.Linq.Expressions;
using Android.Graphics;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// extensions for texts
    /// </summary>
    public static class TextViewBindingExtensions
    {
        /// <summary>
        /// Binds the text color of the text view
        /// </summary>
        public static TargetItemBinding<TextView, Color> SetTextColorBinding(this IItemReference<TextView> viewReference) =>
            new TargetItemOneWayCustomBinding<TextView, Color>(viewReference,
              (view, value) => view.SetTextColor(value),
                () => nameof(TextView.SetTextColor));
    }
}
