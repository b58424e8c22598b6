/*
 * Four combinations of secure or not secure, each with or without an error.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public enum PaymentMethodIsSecureEyeState
    {
        Secure,
        NotSecure,
        SecureAndError,
        NotSecureAndError
    }
}
