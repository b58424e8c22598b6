/*
 * Part of the tip settings: a default value, preset values, their TipValueType and an optional
 * custom tip.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    public partial class TipsModel
    {
        public double DefaultValue { get; set; }

        public IList<double> Values { get; set; }

        public TipValueType Type { get; set; }

        public double? CustomTip { get; set; }
    }
}
