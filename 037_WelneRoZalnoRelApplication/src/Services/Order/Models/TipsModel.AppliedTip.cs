using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    /// <summary>
    /// Applied tip
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public partial class TipsModel
    {
        /// <summary>
        /// Predefined list of tips
        /// </summary>
        public IEnumerable<TipModel> Tips { get; set; } = null!;

        /// <summary>
        /// Last applied tip option.
        /// </summary>
        public TipModel? LastAppliedOption { get; set; }

        /// <summary>
        /// Type of value (percent or dollars) for new applied tip.
        /// </summary>
        public TipValueType? TipValueType { get; set; }

        /// <summary>
        /// Warning message for last applied tip option.
        /// </summary>
        public string? Warning { get; set; }
    }
}
