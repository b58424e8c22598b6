/*
 * The private constructor limits instances to the static User and Guest, each holding its code
 * string.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public class UserTypes
    {
        private UserTypes(string code)
        {
            Code = code;
        }

        public string Code { get; private set; }

        public static UserTypes User { get; } = new UserTypes("user");

        public static UserTypes Guest { get; } = new UserTypes("guest");
    }
}
