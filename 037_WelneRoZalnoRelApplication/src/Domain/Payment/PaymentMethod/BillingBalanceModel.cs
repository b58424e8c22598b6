/*
 * Carries the result of a balance lookup: the amount, a success flag and a message.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public class BillingBalanceModel
    {
        public BillingBalanceModel(double balance, bool success, string message)
        {
            this.Balance = balance;
            this.Success = success;
            this.Message = message;
        }

        public double Balance { get; private set; }

        public bool Success { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// True for any nonzero balance, negative ones included. Exactly zero or NaN gives false.
        /// </summary>
        public bool IsValidBalance => Math.Abs(Balance) > double.Epsilon;
    }
}
