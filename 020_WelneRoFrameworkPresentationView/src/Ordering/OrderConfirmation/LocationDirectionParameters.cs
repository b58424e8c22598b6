/*
 * Holds a location's name and coordinates as navigation parameters. Each value is stored in the
 * inherited Bundle under its own property name, so it is read back through the same key.
 */
using FlexiMvvm.ViewModels;
using JetBrains.Annotations;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class LocationDirectionParameters : Parameters
    {
        public LocationDirectionParameters([NotNull] string storeName, double latitude, double longitude)
        {
            LocationName = storeName;
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Each getter passes default as its first argument, which is null for the name and 0.0 for
        /// a coordinate. The setters are private, so only the constructor writes these values.
        /// </summary>
        public string LocationName
        {
            get => Bundle.GetString(default, nameof(LocationName));
            private set => Bundle.SetString(value, nameof(LocationName));
        }

        public double Latitude
        {
            get => Bundle.GetDouble(default, nameof(Latitude));
            private set => Bundle.SetDouble(value, nameof(Latitude));
        }

        public double Longitude
        {
            get => Bundle.GetDouble(default, nameof(Longitude));
            private set => Bundle.SetDouble(value, nameof(Longitude));
        }
    }
}
