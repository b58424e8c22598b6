/*
 * Extension that copies the device identifier and the Google and Apple notification tokens from
 * any UserClaimsBase into a platform DeviceInformation, in that constructor order.
 */
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class DeviceInformationMapper
    {
        public static DeviceInformation MapDeviceInformation(this UserClaimsBase userClaimsBase)
        {
            return new DeviceInformation(userClaimsBase.DeviceId,
                userClaimsBase.GoogleNotificationToken,
                userClaimsBase.AppleNotificationToken);
        }
    }
}
