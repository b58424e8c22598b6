/*
 * Contract for turning a failed HTTP call and its parsed Error into a more specific exception.
 */
using System;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using Microsoft.Rest;

namespace WelneRo.Framework.ApiClient.Platform
{
    public interface IPlatformApiExceptionMapper
    {
        /// <summary>
        /// Returns true when a replacement exception was produced in targetException.
        /// </summary>
        bool TryMap(HttpOperationException sourceException, Error error, out Exception targetException);
    }
}
