/*
 * Holds the HTTP timeout, a get-only property set once to 45 seconds.
 */
using System;

namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class Network
        {
            public static TimeSpan HttpTimeout { get; } = TimeSpan.FromSeconds(45);
        }
    }
}
