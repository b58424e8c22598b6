using Android.Views;

namespace WelneRo.Mitenex.Droid.Views.Shared.Fields
{
    /// <summary>
    /// Describes a field view holder handling custom fields
    /// </summary>
    public interface ICustomFieldViewHolder
    {
        /// <summary>
        /// Gets or sets custom field key
        /// </summary>
        string Key { get; set; }

        /// <summary>
        /// Gets custom field view.
        /// </summary>
        View View { get; }
    }
}
