/*
 * Fixed set of two user kinds. Their Code strings fill the usertype field of the submit requests.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    public class UserTypes
    {
        /// <summary>
        /// The private constructor lets no code outside this class create instances, so User and
        /// Guest can be compared by reference.
        /// </summary>
        private UserTypes(String code)
        {
            Code = code;
        }

        public string Code { get; private set; }

        public static UserTypes User { get; } = new UserTypes("user");

        public static UserTypes Guest { get; } = new UserTypes("guest");
    }
}
