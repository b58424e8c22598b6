/*
 * Describes the chosen size of an order product by OptionId and name, with a cost; unlike an
 * option it has no quantity.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    public class OrderSizeModel
    {
        public OrderSizeModel(string optionId, string name)
        {
            OptionId = optionId;
            Name = name;
        }

        public long Id { get; set; }

        public string Name { get; private set; }

        public double Cost { get; set; }

        public string OptionId { get; private set; }

        /// <summary>
        /// Matches on name and OptionId, ignoring case; Id and Cost play no part.
        /// </summary>
        public bool IsSameConfiguration(OrderSizeModel otherOrderOptionModel)
        {
            return otherOrderOptionModel != null
                   && string.Equals(Name, otherOrderOptionModel.Name, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(OptionId, otherOrderOptionModel.OptionId, StringComparison.OrdinalIgnoreCase);
        }
    }
}
