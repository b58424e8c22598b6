/*
 * Immutable balance result built from BillingBalance.
 */
using System;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingBalanceModel
	{
		public double Balance
		{
			get;
			private set;
		}
		public bool Success
		{
			get;
			private set;
		}
		public string Message
		{
			get;
			private set;
		}
		public bool IsValidBalance
		{
			get
			{
				// double.Epsilon is the smallest positive double, so this is true for any nonzero
				// balance, negatives included: 0.0 gives false, -5.0 gives true.
				return Math.Abs(Balance) > double.Epsilon;
			}
		}

		public BillingBalanceModel(double balance, bool success, string message)
		{
			Balance = balance;
			Success = success;
			Message = message;
		}
	}
}
