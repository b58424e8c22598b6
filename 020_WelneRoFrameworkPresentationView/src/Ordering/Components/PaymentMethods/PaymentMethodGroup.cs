/*
 * Section header for a payment method group, carrying a numeric key alongside its title.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class PaymentMethodGroup : SectionHeaderViewModel
    {
        public PaymentMethodGroup(int key, string title)
        {
            this.Key = key;
            this.Title = title;
          
        }
        public int Key { get; }
    }
}
