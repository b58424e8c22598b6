/*
 * Builds TextInputViewModel instances for the app's forms. Each public method picks a mask and a
 * keyboard type and hands them, with the caller's key and hint, to the private Create. The
 * birthdate method is the exception: it builds a date picker model instead. The factory holds no
 * state, so every call returns a new model.
 */
using System;
using WelneRo.Framework.Views.DatePicker;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Builds the text fields the forms share, each with the keyboard and mask its content needs.
    /// </summary>
    public static class TextInputViewModelFactory
    {
        /// <summary>
        /// First and last name fields get the same setup: no mask, the default keyboard, and
        /// IsSecure only when the caller passes true.
        /// </summary>
        public static TextInputViewModel CreateForFirstName(string key, string hint, bool secure = false)
        {
            return Create(key, hint, TextInputMask.None, TextInputKeyboardType.Default, secure);
        }

        public static TextInputViewModel CreateForLastName(string key, string hint, bool secure = false)
        {
            return Create(key, hint, TextInputMask.None, TextInputKeyboardType.Default, secure);
        }

        /// <summary>
        /// Full name, the card fields, zip code and special instructions take no secure flag and
        /// are always built with IsSecure false.
        /// </summary>
        public static TextInputViewModel CreateForFullName(string key, string hint)
        {
            return Create(key, hint, TextInputMask.None, TextInputKeyboardType.Default, secure: false);
        }

        /// <summary>
        /// Of the contact fields, only the phone number gets a mask; the email field uses the email
        /// keyboard with no mask.
        /// </summary>
        public static TextInputViewModel CreateForPhoneNumber(string key, string hint, bool secure = false)
        {
            return Create(key, hint, TextInputMask.PhoneNumber, TextInputKeyboardType.Phone, secure);
        }

        public static TextInputViewModel CreateForEmail(string key, string hint, bool secure = false)
        {
            return Create(key, hint, TextInputMask.None, TextInputKeyboardType.Email, secure);
        }

        public static TextInputViewModel CreateForCreditCardNumber(string key, string hint)
        {
            return Create(key, hint, TextInputMask.CreditCardNumber, TextInputKeyboardType.Number, secure: false);
        }

        /// <summary>
        /// The security code and zip code use the number keyboard with no mask, while the card
        /// number and expiry date use their own masks on the same keyboard.
        /// </summary>
        public static TextInputViewModel CreateForCreditCardSecurityCode(string key, string hint)
        {
            return Create(key, hint, TextInputMask.None, TextInputKeyboardType.Number, secure: false);
        }

        public static TextInputViewModel CreateForCreditCardExpirationDate(string key, string hint)
        {
            return Create(key, hint, TextInputMask.CreditCardExpirationDate, TextInputKeyboardType.Number, secure: false);
        }

        public static TextInputViewModel CreateForZipCode(string key, string hint)
        {
            return Create(key, hint, TextInputMask.None, TextInputKeyboardType.Number, secure: false);
        }

        public static TextInputViewModel CreateForSpecialInstructions(string key, string hint)
        {
            return Create(key, hint, TextInputMask.None, TextInputKeyboardType.Default, secure: false);
        }

        /// <summary>
        /// The calendar opens at the latest allowed date and allows nothing later.
        /// </summary>
        public static DatePickerTextInputViewModel CreateForBirthdate(string key, string hint, DateTime maxValue, bool secure, DatePickerMode pickerMode)
        {
            // Bypasses Create, so no mask or keyboard type is set here; MaxValue and InitialValue
            // both take maxValue.
            return new DatePickerTextInputViewModel(key, hint)
            {
                MaxValue = maxValue,
                InitialValue = maxValue,
                IsSecure = secure,
                PickerMode = pickerMode
            };
        }

        private static TextInputViewModel Create(string key, string hint, TextInputMask mask, TextInputKeyboardType keyboardType, bool secure)
        {
            // The mask goes into the constructor, while keyboard type and the secure flag are set
            // after construction by the initializer.
            return new TextInputViewModel(key, hint, mask)
            {
                KeyboardType = keyboardType,
                IsSecure = secure
            };
        }
    }
}
