/*
 * Carries a request id to the car-selection screen, kept in the parameters bundle under the key
 * "RequestId"; reading returns null when nothing was stored.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar
{
    public class SelectCarParameters : Parameters
    {
        public SelectCarParameters(string requestId)
        {
            RequestId = requestId;
        }
        
        public string RequestId
        {
            get => Bundle.GetString(defaultValue: null, key: nameof(RequestId));
            set => Bundle.SetString(value, key: nameof(RequestId));
        }
    }
}
