/*
 * Exception type for a combo bundle that could not be created; it hands its message and optional
 * inner exception to the shared base.
 */
using System;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    public class ComboBundleCanNotBeCreatedException : ComboBundleException
    {
        public ComboBundleCanNotBeCreatedException(string message, Exception innerException = default)
            : base(message, innerException)
        {
        }
    }
}
