/*
 * Minimal product line with name, quantity and total cost; used to list products a reorder could
 * not add.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderProductShort
    {
        public string Name { get; set; }
        public int Quantity { get; set; }
        public double TotalCost { get; set; }
    }
}
