/*
 * A LoyaltyException subtype with no added state, so handlers catching LoyaltyException also catch
 * it.
 */
using System;

namespace WelneRo.Framework.Core.Services.Loyalty
{
    public class BarcodeNotFoundException : LoyaltyException
    {
        public BarcodeNotFoundException(string message, Exception innerException = null) : base(message, innerException) { }
    }
}
