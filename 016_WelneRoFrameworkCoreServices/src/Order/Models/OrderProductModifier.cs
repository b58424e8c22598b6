/*
 * A modifier chosen for an order product; the constructor's optionId argument becomes ModifierId.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderProductModifier
    {
        public OrderProductModifier(string optionId, string name, double cost)
        {
            ModifierId = optionId;
            Cost = cost;
            Name = name;
        }

        public long OrderModifierId { get; set; }
        public string ModifierId { get; set; }
        public int Quantity { get; set; }
        public double Cost { get; set; }
        public string GroupName { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Two modifiers match when Name and ModifierId are equal ignoring case and Quantity is
        /// equal. OrderModifierId, Cost and GroupName are ignored, so the same option at a
        /// different price still matches.
        /// </summary>
        public bool IsSameConfiguration(OrderProductModifier otherOrderOptionModel)
        {
            return otherOrderOptionModel != null &&
                   string.Equals(Name, otherOrderOptionModel.Name, System.StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(ModifierId, otherOrderOptionModel.ModifierId,
                       System.StringComparison.OrdinalIgnoreCase) &&
                   Quantity == otherOrderOptionModel.Quantity;
        }
    }
}
