using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.PromoCode
{
    /// <summary>
    /// Opens the add promo code dialog; it carries no values.
    /// </summary>
    public class AddPromoCodeParameters : Parameters
    {
    }
}
