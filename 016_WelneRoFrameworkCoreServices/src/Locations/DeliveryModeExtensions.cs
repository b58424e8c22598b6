using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Locations
{
    public static class DeliveryModeExtensions
    {
        /// <summary>
        /// Returns a display name of the given delivery mode enum.
        /// </summary>
        /// <returns>
        /// A string representing the display name.
        /// </returns>
        public static string GetDisplayName(this DeliveryMode model)
        {
            // TryGetValue leaves name as null for unmapped values, so an unknown mode yields null,
            // while Unspecified yields an empty string.
            _displayNames.TryGetValue(model, out var name);
            return name;
        }

        /// <summary>
        /// A dictionary that contains all Delivery Mode options and their respective display name.
        /// </summary>
        private static Dictionary<DeliveryMode, string> _displayNames = new Dictionary<DeliveryMode, string>
                                            {
                                                {DeliveryMode.Curbside, WelneRo.Framework.Resources.Strings.DeliveryMode_Curbside},
                                                {DeliveryMode.PickUpWindow, WelneRo.Framework.Resources.Strings.DeliveryMode_PickUpWindow},
                                                {DeliveryMode.PickUpStation, WelneRo.Framework.Resources.Strings.DeliveryMode_PickUpStation},
                                                {DeliveryMode.Dispatch, WelneRo.Framework.Resources.Strings.DeliveryMode_Delivery},
                                                {DeliveryMode.TableSide, WelneRo.Framework.Resources.Strings.DeliveryMode_TableSide},
                                                {DeliveryMode.Unspecified, string.Empty}
                                            };
    }
}
