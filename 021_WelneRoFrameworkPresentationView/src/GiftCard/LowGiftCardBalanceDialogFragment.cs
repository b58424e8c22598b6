namespace WelneRo.Framework.Presentation.Views.GiftCard
{
    /// <summary>
    /// Dialog telling the user the gift card balance does not cover the order.
    /// </summary>
    public class LowGiftCardBalanceDialogFragment : BindableDialogFragmentBase<LowGiftCardBalanceViewModel>
    {
        public static LowGiftCardBalanceDialogFragment NewInstance()
        {
            return new LowGiftCardBalanceDialogFragment();
        }
    }
}
