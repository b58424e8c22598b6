namespace WelneRo.Framework.Core.Services.Order.Models
{
    /// <summary>
    /// The size chosen for a cart product: its cart id, the menu size option and its cost.
    /// </summary>
    public class OrderProductSize
    {
        public OrderProductSize(long id, string name)
        {
            Id = id;
            Name = name;
        }

        public long Id { get; set; }

        public string Name { get; set; }

        public string OptionId { get; set; }

        public double Cost { get; set; }

        /// <summary>
        /// Same menu size option and name, ignoring case; the cart id and cost are left out.
        /// </summary>
        public bool IsSameConfiguration(OrderProductSize otherSize)
        {
            return otherSize != null &&
                   string.Equals(Name, otherSize.Name, System.StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(OptionId, otherSize.OptionId, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
