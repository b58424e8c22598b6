/*
 * A masked password field that disables the text selection and insertion menus, opts out of
 * autofill where supported, and refuses one context menu item id. DisabledActionModeCallback
 * returns false from creation, so no action mode menu appears.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Google.Android.Material.TextField;
using System;

namespace WelneRo.Mitenex.Droid.Views.Shared.Controls
{
    public class SecureTextInputEditText : TextInputEditText
    {
        public SecureTextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            CustomSelectionActionModeCallback = new DisabledActionModeCallback();
            CustomInsertionActionModeCallback = new DisabledActionModeCallback();

            // ImportantForAutofill exists only from API level 26, so older versions skip it.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                ImportantForAutofill = ImportantForAutofill.No;
            }

            InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
            // Typeface is set again after InputType, since password input types can change the
            // typeface.
            Typeface = Android.Graphics.Typeface.Default;
            TransformationMethod = new PasswordTransformationMethod();
        }

        public override bool OnTextContextMenuItem(int id)
        {
            // This id is swallowed by returning false; every other id falls through to the default
            // handling.
            if (id == 16908355)
                return false;
            return base.OnTextContextMenuItem(id);
        }
    }

    public class DisabledActionModeCallback : Java.Lang.Object, ActionMode.ICallback
    {
        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            return false;
        }

        /// <summary>
        /// Returning false here aborts the action mode before it starts.
        /// </summary>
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
