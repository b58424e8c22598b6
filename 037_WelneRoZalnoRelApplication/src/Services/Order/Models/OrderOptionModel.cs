/*
 * Describes one selected option of an order product, identified by OptionId and name, with a cost
 * and a quantity.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    public class OrderOptionModel
    {
        public OrderOptionModel(string optionId, string name, double cost)
        {
            OptionId = optionId;
            Name = name;
            Cost = cost;
        }

        public long Id { get; set; }

        public string Name { get; private set; }

        public double Cost { get; set; }

        public string OptionId { get; private set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Matches on name and OptionId ignoring case, plus an equal Quantity; Id and Cost are
        /// ignored, so the same option at two prices still matches.
        /// </summary>
        public bool IsSameConfiguration(OrderOptionModel otherOrderOptionModel)
        {
            return otherOrderOptionModel != null
                   && string.Equals(Name, otherOrderOptionModel.Name, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(OptionId, otherOrderOptionModel.OptionId, StringComparison.OrdinalIgnoreCase)
                   && Quantity == otherOrderOptionModel.Quantity;
        }
    }
}
