/*
 * An order line given as name, quantity, total cost and a list of RecentProductOption options.
 */
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IOrderProduct
    {
        string Name { get; set; }
        int Quantity { get; set; }
        double TotalCost { get; set; }
        IList<RecentProductOption> Options { get; set; }
    }
}
