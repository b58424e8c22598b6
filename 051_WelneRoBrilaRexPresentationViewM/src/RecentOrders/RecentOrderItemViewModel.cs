using System.Linq;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Common.Resources;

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

        /// <summary>
        /// The order with the command that orders it again.
        /// </summary>
        public RecentOrderItemViewModel(RecentOrder order, Command reorderCommand)
            : this(order)
        {
            ReorderCommand = reorderCommand;
        }

        public RecentOrder Order { get; }

        public string TotalCostText => PriceFormatter.FormatPrice(Order.Total);

        public string DateText => string.Format(Strings.Recent_Orders_TimeFormat, Order.TimePlaced.ToString("d MMMM h:mm tt"));

        /// <summary>
        /// An order can be placed again only while some of its products are still available.
        /// </summary>
        public bool AllowReorder => Order.Products.Any();

        public Command ReorderCommand { get; }
    }
}
