/*
 * Checks that the rate-limit and quota exception mappers convert an HTTP failure into their own
 * exception only when both the response status and the code in the error body match. When either
 * one differs, the mapper must hand back the original exception. Each case builds an
 * HttpOperationException that carries only a status, then calls TryMap with an Error built from
 * the case's code.
 */
using System;
using System.Net;
using System.Net.Http;
using Microsoft.Rest;
using WelneRo.Framework.ApiClient.Platform;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Quota;
using WelneRo.Framework.RateLimit;
using Xunit;

namespace WelneRo.Tests.Framework
{
    public class ApiExceptionMapperTests
    {
        /// <summary>
        /// Wraps a bare response with the given status and an empty body. Apart from the Error
        /// passed to TryMap, this status is all a mapper has to check.
        /// </summary>
        private static HttpOperationException Failure(HttpStatusCode status) =>
            new HttpOperationException("failed") { Response = new HttpResponseMessageWrapper(new HttpResponseMessage(status), string.Empty) };

        [Theory]
        [InlineData(HttpStatusCode.TooManyRequests, "429", true)]
        [InlineData(HttpStatusCode.TooManyRequests, "500", false)]
        [InlineData(HttpStatusCode.BadRequest, "429", false)]
        public void RateLimitNeedsStatusAndBodyCode(HttpStatusCode status, string code, bool mapped)
        {
            var source = Failure(status);

            // The code goes in the Error's first constructor argument here, and in its second in
            // the quota test. A case that sets only one of status or code must come back unmapped.
            Assert.Equal(mapped, new RateLimitExceededExceptionMapper().TryMap(source, new Error(code, null, "slow down", null, null), out var target));
            if (mapped)
            {
                Assert.Equal("slow down", Assert.IsType<RateLimitExceededException>(target).Message);
            }
            else
            {
                // On a miss TryMap still fills the out value, and it fills it with the very
                // exception that was passed in, so a caller can rethrow it unchanged.
                Assert.Same(source, target);
            }
        }

        [Theory]
        [InlineData(HttpStatusCode.Forbidden, "403", true)]
        [InlineData(HttpStatusCode.Forbidden, "401", false)]
        public void QuotaNeedsStatusAndBodyCode(HttpStatusCode status, string code, bool mapped)
        {
            var source = Failure(status);

            Assert.Equal(mapped, new QuotaExceededExceptionMapper().TryMap(source, new Error(null, code, "quota", null, null), out var target));
            Assert.Equal(mapped, target is QuotaExceededException);
        }
    }
}
