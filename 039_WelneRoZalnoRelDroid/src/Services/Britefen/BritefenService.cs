/*
 * Sends analytics events and custom data to BritefenHelper. Location and user identity are stored
 * as custom data entries, not sent as events.
 */
using WelneRo.Framework.Locations;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Droid.Utils;
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Droid.Services.Britefen
{
    public class BritefenService : IBritefenService
    {
        public void Engage(string eventName, IDictionary<string, object> customData = null)
        {
            BritefenHelper.Engage(eventName, customData);
        }

        public void SetLocation(long locationId, string locationName)
        {
            // The id and the name go under two separate keys, "locationId" and "locationName".
            BritefenHelper.SetCustomData("locationId", locationId);
            BritefenHelper.SetCustomData("locationName", locationName);
        }

        public void SetUser(long userId)
        {
            BritefenHelper.SetCustomData("userId", userId);
        }
    }
}
