namespace WelneRo.Framework.User
{
    /// <summary>
    /// The user's referral code together with the link that shares it.
    /// </summary>
    public class Referral
    {
        public Referral(string code, string url)
        {
            Code = code;
            Url = url;
        }

        public string Code { get; }

        public string Url { get; }
    }
}
