/*
 * Passes the upsell groups to the upsell screen by storing them in the parameter bundle as a
 * serialized string under the property's name, and deserializing that string on each read.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Presentation.Views.UpSell
{
    /// <summary>
    /// Upsell parameters.
    /// </summary>
    public class UpSellParameters : Parameters
    {
        /// <summary>
        /// Upsell groups.
        /// </summary>
        public UpSellGroups UpSellGroups
        {
            get => Bundle.GetString(null, nameof(UpSellGroups)).Deserialize<UpSellGroups>();
            set => Bundle.SetString(value.Serialize(), nameof(UpSellGroups));
        }
    }
}
