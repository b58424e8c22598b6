/*
 * Sends named events with optional custom data to the Britefen service, and sets the current
 * location, by id and name, and the user id.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Services.Britefen
{
    public interface IBritefenService
    {
        void Engage(string eventName, IDictionary<string, object> customData = null);

        void SetLocation(long locationId, string locationName);

        void SetUser(long userId);               
    }
}
