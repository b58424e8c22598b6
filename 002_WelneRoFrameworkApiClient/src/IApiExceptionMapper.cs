/*
 * Converts one exception into another, returning whether a conversion was made.
 */
using System;

namespace WelneRo.Framework.ApiClient
{
    public interface IApiExceptionMapper
    {
        bool TryMap(Exception sourceException, out Exception targetException);
    }
}
