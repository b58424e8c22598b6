/*
 * Process-wide single NavigationService, created on first read of Instance. The private
 * constructor blocks other instances, and Lazy creation is thread-safe by default.
 */
using FlexiMvvm.Navigation;
using System;

namespace WelneRo.Framework.Navigation
{
    public sealed class FlexiNavigationService : NavigationService
    {
        public static FlexiNavigationService Instance => LazyInstance.Value;

        private static readonly Lazy<FlexiNavigationService> LazyInstance =
            new Lazy<FlexiNavigationService>(() => new FlexiNavigationService());

        private FlexiNavigationService()
        {
        }
    }
}
