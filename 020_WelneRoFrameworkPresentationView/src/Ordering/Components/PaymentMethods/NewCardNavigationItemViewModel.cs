/*
 * Navigation item whose primary action is supplied by the caller. Its title can be changed after
 * construction, as the payment methods view model does when switching between add and replace
 * wording.
 */
using WelneRo.Framework.Presentation.Views.NavigationInfoItem;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class NewCardNavigationItemViewModel : NavigationInfoItemViewModel
    {
        public NewCardNavigationItemViewModel(string title, Func<Task> primaryAction) : base(title, primaryAction)
        {
        }

        public void UpdateTitle(string title)
        {
            Title = title;
        }
    }

}
