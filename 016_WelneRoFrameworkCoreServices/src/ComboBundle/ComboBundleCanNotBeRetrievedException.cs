/*
 * Exception type for a combo bundle that could not be retrieved; it hands its message and optional
 * inner exception to the shared base.
 */
using System;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    public class ComboBundleCanNotBeRetrievedException : ComboBundleException
    {
        public ComboBundleCanNotBeRetrievedException(string message, Exception innerException = default)
            : base(message, innerException)
        {
        }
    }
}
