/*
 * Holds the cache name and how long cached menu and car data last.
 */
using System;

namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class Cache
        {
            public const string CacheName = "BrilaRex";
            /// <summary>
            /// TimeSpan cannot be const, so these are static readonly and built once per process.
            /// </summary>
            public static readonly TimeSpan MenuExpirationTime = TimeSpan.FromMinutes(15);
            public static readonly TimeSpan CarsExpirationTime = TimeSpan.FromMinutes(60);
        }
    }
}
