/*
 * Empty result the lost-products screen returns when it closes.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.LostProducts
{
    public class LostProductsResult : Result { }
}
