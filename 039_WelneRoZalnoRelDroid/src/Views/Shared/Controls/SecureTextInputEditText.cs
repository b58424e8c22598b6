/*
 * A text input that blocks the selection and insertion action modes, which hold the cut, copy and
 * paste popups. It also keeps autofill away from the field.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Java.Lang;
using Google.Android.Material.TextField;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class SecureTextInputEditText : TextInputEditText
    {
        public SecureTextInputEditText(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // Both callbacks return false from OnCreateActionMode, which tells Android not to
            // start the mode, so the toolbars never appear.
            CustomSelectionActionModeCallback = new DisabledActionModeCallback();
            CustomInsertionActionModeCallback = new DisabledActionModeCallback();

            // ImportantForAutofill exists only from API 26 (O), hence the version check.
            if ((int) Build.VERSION.SdkInt >= (int) BuildVersionCodes.O)
            {
                ImportantForAutofill = ImportantForAutofill.No;
            }
        }

        public override bool OnTextContextMenuItem(int id)
        {
            // Returning false for the autofill menu item leaves it unhandled. Every other item
            // goes to the base handler.
            if (id == global::Android.Resource.Id.Autofill)
            {
                return false;
            }

            return base.OnTextContextMenuItem(id);
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so that it can be passed to Android as a Java ActionMode
    /// callback.
    /// </summary>
    public class DisabledActionModeCallback : Object, ActionMode.ICallback
    {
        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            return false;
        }

        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            return false;
        }

        public void OnDestroyActionMode(ActionMode mode)
        {
        }

        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            return false;
        }
    }
}
