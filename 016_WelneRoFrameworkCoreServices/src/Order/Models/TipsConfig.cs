/*
 * Tip choices offered for an order: a fixed list of values, a default value and whether the values
 * are dollars or percent.
 */
using System.Collections.Generic;
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class TipsConfig
    {
        /// <summary>
        /// Starts with no values, the Dollars type and a DefaultValue of 0.
        /// </summary>
        public TipsConfig()
        {
            Values = new List<double>();
            Type = TipsType.Dollars;
        }

        public TipsConfig(IEnumerable<double> values, double defaultValue, TipsType type)
        {
            // The values are copied, so later changes to the source sequence do not affect this
            // config.
            Values = new List<double>(values.NotNull());
            DefaultValue = defaultValue;
            Type = type;
        }

        public IReadOnlyCollection<double> Values { get; private set; }

        public double DefaultValue { get; private set; }

        public TipsType Type { get; private set; }
    }
}
