using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.GiftCard
{
    /// <summary>
    /// Outcome of the low gift card balance dialog handed back to the screen that opened it.
    /// </summary>
    public class LowGiftCardBalanceResult : Result
    {
    }
}
