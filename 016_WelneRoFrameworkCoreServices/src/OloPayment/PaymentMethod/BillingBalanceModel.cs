/*
 * An immutable balance result copied from the JSON BillingBalance.
 */
using System;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingBalanceModel
    {
        public BillingBalanceModel(double balance, bool success, string message)
        {
            Balance = balance;
            Success = success;
            Message = message;
        }

        public double Balance { get; private set; }
        
        public bool Success { get; private set; }
        
        public string Message { get; private set; }

        /// <summary>
        /// This is true for any nonzero amount, positive or negative, because double.Epsilon is the
        /// smallest positive double. A balance of 0 gives false, while 12.5 or -3 gives true.
        /// </summary>
        public bool IsValidBalance => Math.Abs(Balance) > double.Epsilon;
    }
}
