/*
 * Converts fees from the platform fee interface to the framework FeeItem, and copies a fee into a
 * chosen concrete platform fee type.
 */
using FlexiMvvm;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Ordering.FeeDetails;

namespace WelneRo.Framework.Client.Services.Platform.Ordering
{
    public static class FeeMapper
	{
		public static FeeItem ToFramework(this IFee fee)
		{
			// Description and note pass through SelfOrEmpty before construction, while amount is
			// copied unchanged.
			var result = new FeeItem(
				fee.Description.SelfOrEmpty(),
				fee.Note.SelfOrEmpty(),
				fee.Amount);

			return result;
		}

		public static TFee ToPlatform<TFee>(this IFee fee) where TFee : IFee, new() =>
			new TFee
			{
				Amount = fee.Amount,
				Note = fee.Note,
				Description = fee.Description
			};
	}
}
