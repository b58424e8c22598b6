using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;

namespace WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders
{
    /// <summary>
    /// One past order in the recent orders list, keeping the order it shows.
    /// </summary>
    public class RecentOrderItemViewModel : ViewModel
    {
        public RecentOrderItemViewModel(RecentOrder order)
        {
            Order = order;
        }

        public RecentOrder Order { get; }

        public string TotalCostText => PriceFormatter.FormatPrice(Order.Total);
    }
}
