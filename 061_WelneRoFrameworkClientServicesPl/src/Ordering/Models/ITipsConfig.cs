/*
 * Tip presets as double values, a default value and a type string.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ITipsConfig
    {
        IList<double> Values { get; set; }
        double DefaultValue { get; set; }
        string Type { get; set; }
    }
}
