/*
 * One-way bindings for Material text fields. Error and helper text go to the TextInputLayout, and
 * validation state also appears as an icon at the right end of the inner EditText. Icons are set
 * with SetCompoundDrawablesWithIntrinsicBounds, where resource id 0 clears a side, so each update
 * replaces all four compound drawables.
 */
using Google.Android.Material.TextField;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Presentation.Shared;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
	public static class TextInputLayoutBindingExtensions
	{
		public static TargetItemBinding<TextInputLayout, string> ErrorBinding(
			this IItemReference<TextInputLayout> textInputLayoutReference)
		{
			return new TargetItemOneWayCustomBinding<TextInputLayout, string>(
				textInputLayoutReference,
				(textInputLayout, text) =>
				{
					textInputLayout.Error = text;

					// Blank or whitespace text hides the error icon, and any other text shows it.
					// If EditText is null, only the Error text is set.
					var drawableRes = string.IsNullOrWhiteSpace(text)
						? 0
						: Resource.Drawable.ic_validation_error;

					textInputLayout.EditText?.SetCompoundDrawablesWithIntrinsicBounds(0, 0, drawableRes, 0);
				},
				() => "Error");
		}
		
		public static TargetItemBinding<TextInputLayout, string> HelperTextBinding(
			this IItemReference<TextInputLayout> textInputLayoutReference)
		{
			return new TargetItemOneWayCustomBinding<TextInputLayout, string>(
				textInputLayoutReference,
				(textInputLayout, text) =>
				{
					textInputLayout.HelperText = text;
				},
				() => "HelperText");
		}
		
		/// <summary>
		/// Puts the given drawable resource id on the right of the EditText and clears the other
		/// three sides; 0 removes the icon. RightDrawableBinding does the same under a different
		/// binding name.
		/// </summary>
		public static TargetItemBinding<EditText, int> SetMarkValidateBinding(
			this IItemReference<EditText> textInputEditTextReference)
		{
			return new TargetItemOneWayCustomBinding<EditText, int>(
				textInputEditTextReference,
				(textInputEditText, drawableResourse) =>
				{
					textInputEditText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, drawableResourse, 0);
				},
				() => "CompoundDrawables");
		}
		
		public static TargetItemBinding<EditText, int> RightDrawableBinding(
			this IItemReference<EditText> textInputEditTextReference)
		{
			return new TargetItemOneWayCustomBinding<EditText, int>(
				textInputEditTextReference,
				(textInputEditText, drawableResourse) =>
				{
					textInputEditText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, drawableResourse, 0);
				},
				() => "RightDrawableEditText");
		}

		public static TargetItemBinding<TextInputLayout, ValidationResult> ValidationBinding(
			this IItemReference<TextInputLayout> textInputLayoutReference)
		{
			return new TargetItemOneWayCustomBinding<TextInputLayout, ValidationResult>(
				textInputLayoutReference,
				(textInputLayout, validationResult) =>
				{
					// Error text takes priority over IsSuccess, so a result with both shows the
					// error icon. Without error text, Error is set to empty, and the icon is the
					// success one if IsSuccess is true, otherwise none.
					if (!string.IsNullOrWhiteSpace(validationResult.Error)) 
					{
						textInputLayout.Error = validationResult.Error;
						textInputLayout
							.EditText
							?.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_validation_error, 0);
					}
					else
					{
						textInputLayout.Error = string.Empty;

						if (validationResult.IsSuccess)
						{
							textInputLayout
								.EditText
								?.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_validation_success, 0);
						}
						else
						{
							textInputLayout
							.EditText
							?.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
						}
					}
				},
				() => "Validation");
		}
	}
}
