/*
 * Holds one discount's amount and an optional description, which stays null when only the amount
 * is given.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderDiscount
    {
        public OrderDiscount(double amount, string description = null)
        {
            Amount = amount;
            Description = description;
        }

        public double Amount { get; set; }
        public string Description { get; set; }
    }
}
