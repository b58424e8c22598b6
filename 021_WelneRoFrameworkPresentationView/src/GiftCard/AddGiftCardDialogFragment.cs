namespace WelneRo.Framework.Presentation.Views.GiftCard
{
    /// <summary>
    /// Dialog for entering a gift card number and PIN; it reports the card back as an
    /// AddGiftCardResult.
    /// </summary>
    public class AddGiftCardDialogFragment : BindableDialogFragmentBase<AddGiftCardViewModel>
    {
        public static AddGiftCardDialogFragment NewInstance()
        {
            return new AddGiftCardDialogFragment();
        }
    }
}
