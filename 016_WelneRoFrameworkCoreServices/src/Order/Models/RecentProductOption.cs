/*
 * Option name and quantity of a past product; the quantity may be null.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class RecentProductOption
    {
        public string Name { get; set; }
        public int? Quantity { get; set; }
    }
}
