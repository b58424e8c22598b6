/*
 * Lists the masks a text input can apply, including no mask.
 */
namespace WelneRo.Framework.Views.TextInput
{
    public enum TextInputMask
    {
        None,
        PhoneNumber,
        CreditCardNumber,
        CreditCardExpirationDate
    }
}
