/*
 * Extension that copies the device id and the Google and Apple push-notification tokens from
 * UserClaimsBase into the Platform DeviceInformation model.
 */
using WelneRo.Framework.Core.Services.Authentication;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class DeviceInformationMapper
    {
        public static P.DeviceInformation MapDeviceInformation(
            this UserClaimsBase userClaimsBase)
        {
            // Arguments are positional, so their order must match the DeviceInformation
            // constructor.
            return new P.DeviceInformation(
                userClaimsBase.DeviceId,
                userClaimsBase.GoogleNotificationToken,
                userClaimsBase.AppleNotificationToken
        );
        }
    }
}
