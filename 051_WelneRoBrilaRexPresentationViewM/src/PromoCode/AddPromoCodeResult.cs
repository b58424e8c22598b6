using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.PromoCode
{
    /// <summary>
    /// What the add-promo-code dialog hands back to the screen that opened it.
    /// </summary>
    public class AddPromoCodeResult : Result
    {
    }
}
