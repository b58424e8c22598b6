/*
 * A fixed set of user kinds: the constructor is private, so only the User and Guest instances
 * exist, each with its Code string.
 */
namespace WelneRo.Framework.Core.Services.OloPayment
{
    public class UserTypes
    {
        private UserTypes(string code)
        {
            Code = code;
        }

        public static UserTypes User { get; } = new UserTypes("user");
        
        public static UserTypes Guest { get; } = new UserTypes("guest");
        
        public string Code { get; private set; }
    }
}
