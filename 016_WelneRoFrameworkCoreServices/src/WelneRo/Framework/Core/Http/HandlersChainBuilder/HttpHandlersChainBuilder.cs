/*
 * Collects factories for HTTP delegating handlers under a scope name at three priorities and
 * builds them into a linked chain on request. Factories registered without a scope go under a
 * shared generic key and join every scope's chain. GetHandler gathers factories in the order high
 * generic, high scoped, normal generic, normal scoped, low generic, low scoped, keeping
 * registration order within each list, calls each one to get a fresh handler, and links them so
 * each handler's InnerHandler is the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace WelneRo.Framework.Core.Http.HandlersChainBuilder
{
    public class HttpHandlersChainBuilder : IHttpHandlersChainBuilder
    {
        /// <summary>
        /// Key for handlers added without a scope; GetDelegatingHandlers includes its lists for
        /// every scope.
        /// </summary>
        private const string GenericHandlersKey = "generic";

        private Dictionary<string, List<Func<DelegatingHandler>>> _lowPriorityChainHandlers;
        private Dictionary<string, List<Func<DelegatingHandler>>> _normalPriorityChainHandlers;
        private Dictionary<string, List<Func<DelegatingHandler>>> _highPriorityChainHandlers;

        public HttpHandlersChainBuilder()
        {
            _lowPriorityChainHandlers = new Dictionary<string, List<Func<DelegatingHandler>>>();
            _normalPriorityChainHandlers = new Dictionary<string, List<Func<DelegatingHandler>>>();
            _highPriorityChainHandlers = new Dictionary<string, List<Func<DelegatingHandler>>>();
        }

        /// <summary>
        /// Each call runs every matching factory again, so the returned chain is made of new
        /// handler instances; the result is null when nothing is registered for the scope or
        /// generic key, or when all factories return null.
        /// </summary>
        public DelegatingHandler GetHandler(string scope)
        {
            IEnumerable<DelegatingHandler> prioritizedDelegatingHandlers = GetDelegatingHandlers(
                scope);
            return GetHandlersChain(prioritizedDelegatingHandlers);
        }

        public void AddHighPriorityHandler(string scope, Func<DelegatingHandler> handler)
        {
            // The first handler for a scope creates its list and later ones append, so the order
            // of calls sets the order in the chain; the normal and low variants follow the same
            // pattern.
            if (_highPriorityChainHandlers.ContainsKey(scope))
            {
                _highPriorityChainHandlers[scope].Add(handler);
            }
            else
            {
                _highPriorityChainHandlers[scope] = new List<Func<DelegatingHandler>>
                {
                    handler
                };
            }
        }

        public void AddHighPriorityHandler(Func<DelegatingHandler> handler)
        {
            AddHighPriorityHandler(GenericHandlersKey, handler);
        }

        public void AddNormalPriorityHandler(string scope, Func<DelegatingHandler> handler)
        {
            if (_normalPriorityChainHandlers.ContainsKey(scope))
            {
                _normalPriorityChainHandlers[scope].Add(handler);
            }
            else
            {
                _normalPriorityChainHandlers[scope] = new List<Func<DelegatingHandler>>
                {
                    handler
                };
            }
        }

        public void AddNormalPriorityHandler(Func<DelegatingHandler> handler)
        {
            AddNormalPriorityHandler(GenericHandlersKey, handler);
        }

        public void AddLowPriorityHandler(string scope, Func<DelegatingHandler> handler)
        {
            if (_lowPriorityChainHandlers.ContainsKey(scope))
            {
                _lowPriorityChainHandlers[scope].Add(handler);
            }
            else
            {
                _lowPriorityChainHandlers[scope] = new List<Func<DelegatingHandler>>
                {
                    handler
                };
            }
        }

        public void AddLowPriorityHandler(Func<DelegatingHandler> handler)
        {
            AddLowPriorityHandler(GenericHandlersKey, handler);
        }

        private IEnumerable<DelegatingHandler> GetDelegatingHandlers(string scope)
        {
            var chainBuilders = new List<Func<DelegatingHandler>>();

            UpdateCollectionWithHandlersOfScope(chainBuilders, _highPriorityChainHandlers, GenericHandlersKey);
            UpdateCollectionWithHandlersOfScope(chainBuilders, _highPriorityChainHandlers, scope);
            UpdateCollectionWithHandlersOfScope(chainBuilders, _normalPriorityChainHandlers, GenericHandlersKey);
            UpdateCollectionWithHandlersOfScope(chainBuilders, _normalPriorityChainHandlers, scope);
            UpdateCollectionWithHandlersOfScope(chainBuilders, _lowPriorityChainHandlers, GenericHandlersKey);
            UpdateCollectionWithHandlersOfScope(chainBuilders, _lowPriorityChainHandlers, scope);

            // Select is lazy; the factories run when GetHandlersChain materializes the sequence
            // with ToArray, once per factory.
            return chainBuilders.Select(f => f.Invoke());
        }

        private void UpdateCollectionWithHandlersOfScope(List<Func<DelegatingHandler>> collectionToUpdate,
            Dictionary<string, List<Func<DelegatingHandler>>> fromPriorityDictionary, string scope)
        {
            if (fromPriorityDictionary.ContainsKey(scope))
            {
                // A scope with no entry or an empty list adds nothing.
                if (fromPriorityDictionary[scope] != null && fromPriorityDictionary[scope].Any())
                {
                    collectionToUpdate.AddRange(fromPriorityDictionary[scope]);
                }
            }
        }

        private DelegatingHandler GetHandlersChain(IEnumerable<DelegatingHandler> prioritizedDelegatingHandlers)
        {
            // Null handlers from factories are dropped before linking, and a null sequence is
            // treated like an empty one.
            DelegatingHandler[] handlers = prioritizedDelegatingHandlers?.Where(h => h != null).ToArray();
            if (!(handlers?.Any() ?? false))
            {
                return null;
            }

            // Example: handlers A, B, C give A.InnerHandler = B and B.InnerHandler = C; A is
            // returned and sees a request first, while C's InnerHandler is not set here.
            DelegatingHandler firstHandler = handlers.First();
            DelegatingHandler prevHandler = firstHandler;
            foreach (DelegatingHandler handler in handlers.Skip(1))
            {
                prevHandler.InnerHandler = handler;
                prevHandler = handler;
            }

            return firstHandler;
        }
    }
}
