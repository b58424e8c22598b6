/*
 * Exposes a key, a view and an error view for a validatable list item.
 */
using Android.Views;

namespace WelneRo.Framework.Presentation.Views
{
    public interface IValidatableViewHolder
    {
        string Key { get; }

        View View { get; }

        View ErrorView { get; }
    }
}
