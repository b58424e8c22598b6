/*
 * Abstract DelegatingHandler base for authentication handlers; it adds no behaviour of its own.
 */
using System.Net.Http;

namespace WelneRo.ZalnoRel.Infrastructure.Http
{
    public abstract class OloAuthenticationHandler : DelegatingHandler
    {
        protected OloAuthenticationHandler()
        {
        }
    }
}
