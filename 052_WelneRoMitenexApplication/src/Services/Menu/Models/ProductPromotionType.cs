/*
 * Models promotion types as string-identified singletons and resolves incoming ids to them,
 * logging values it does not recognize through one static logger created for the type.
 */
using System;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Application.Services.Menu.Models
{
    [Serializable]
    public class ProductPromotionType : Enumeration<string>
    {
        private static readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<ProductPromotionType>();

        private ProductPromotionType(string id)
            : base(id)
        {
        }

        #region Members

        public static ProductPromotionType EllatecMonday { get; } = new ProductPromotionType("moemonday");

        public static ProductPromotionType Unspecified { get; } = new ProductPromotionType("unspecified");

        #endregion

        /// <summary>
        /// Compares case-insensitively against EllatecMonday's id, so "MOEMONDAY" maps to
        /// EllatecMonday.
        /// </summary>
        public static ProductPromotionType GetFromId(string id)
        {
            ProductPromotionType result;
            if (string.Equals(id, EllatecMonday.Id, StringComparison.OrdinalIgnoreCase))
            {
                result = EllatecMonday;
            }
            else
            {
                // Every other id, including null and "unspecified" itself, logs a warning and
                // falls back to Unspecified.
                _logger.LogWarning("Unexpected promotion type value {ProductPromotionTypeId}", id);
                result = Unspecified;
            }

            return result;
        }
    }
}
