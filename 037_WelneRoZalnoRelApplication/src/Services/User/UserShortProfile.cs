/*
 * Minimal user profile holding a numeric id, dietary restriction tags and a QR code string.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Services.User
{
    public class UserShortProfile
    {
        private IList<string> _dietaryRestrictions;

        public long Id { get; set; }

        public IList<string> DietaryRestrictions
        {
            // The getter creates and keeps an empty list on first read, so it never returns null
            // unless null is assigned.
            get { return _dietaryRestrictions ?? (_dietaryRestrictions = new List<string>()); }
            set { _dietaryRestrictions = value; }
        }

        public string UserAsQrCode { get; set; }
    }
}
