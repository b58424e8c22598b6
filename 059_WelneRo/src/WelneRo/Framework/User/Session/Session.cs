namespace WelneRo.Framework.User.Session
{
    /// <summary>
    /// Read-only view of the current session: whether it is a guest one and who is signed in.
    /// </summary>
    public class Session
    {
        public Session(bool isGuest, SessionUser user)
        {
            IsGuest = isGuest;
            User = user;
        }

        public bool IsGuest { get; }

        public SessionUser User { get; }
    }
}
