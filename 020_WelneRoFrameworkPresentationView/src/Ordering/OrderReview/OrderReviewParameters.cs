/*
 * An empty Parameters subclass that carries no values for the order review screen.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderReview
{
    public class OrderReviewParameters : Parameters
    {
        public OrderReviewParameters()
        {
        }
    }
}
