/*
 * Supplies an IReferral whose Code and Url are get-only and start as empty strings; UserProfile
 * returns one for its Referral member.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models
{
    public class Referral : IReferral {
        public String Code { get;} = String.Empty;

        public String Url { get;} = String.Empty;
    }
}
