/*
 * Declares registering DelegatingHandler factories at high, normal or low priority, either under a
 * named scope or without one, and getting the handler for a scope.
 */
using System;
using System.Net.Http;

namespace WelneRo.Framework.Core.Http.HandlersChainBuilder
{
    public interface IHttpHandlersChainBuilder
    {
        DelegatingHandler GetHandler(string scope);

        void AddHighPriorityHandler(string scope, Func<DelegatingHandler> handler);

        void AddHighPriorityHandler(Func<DelegatingHandler> handler);

        void AddNormalPriorityHandler(string scope, Func<DelegatingHandler> handler);

        void AddNormalPriorityHandler(Func<DelegatingHandler> handler);

        void AddLowPriorityHandler(string scope, Func<DelegatingHandler> handler);

        void AddLowPriorityHandler(Func<DelegatingHandler> handler);
    }
}
