/*
 * Carries a platform menu response in one of two shapes, built only by its factories because the
 * constructor is private: a new menu with its tag and expiration, or an up-to-date marker with
 * only an expiration, leaving Menu and Tag null.
 */
using System;

namespace WelneRo.Framework.Core.Services.Menu
{
    public class MenuResult
    {
        private MenuResult() { }

        public Core.Services.Menu.Menu Menu { get; private set; }

        public string Tag { get; private set; }

        public TimeSpan ExpirationTime { get; private set; }

        public bool IsUpToDate { get; private set; }

        public static MenuResult CreateNewMenuResult(Core.Services.Menu.Menu menu, string tag, TimeSpan expirationTime)
        {
            return new MenuResult
            {
                Menu = menu,
                Tag = tag,
                ExpirationTime = expirationTime
            };
        }
        
        public static MenuResult CreateNoUpdateMenuResult(TimeSpan expirationTime)
        {
            return new MenuResult
            {
                IsUpToDate = true,
                ExpirationTime = expirationTime,
            };
        }
    }
}
