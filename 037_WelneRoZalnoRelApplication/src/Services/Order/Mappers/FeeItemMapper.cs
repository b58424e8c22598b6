/*
 * Converts a platform order fee into a framework FeeItem, passing description and note through
 * SelfOrEmpty and copying the amount.
 */
using FlexiMvvm;
using WelneRo.Framework.Ordering.FeeDetails;
using PlatformFee = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.Fee;

namespace WelneRo.ZalnoRel.Application.Services.Order.Mappers
{
    public static class FeeItemMapper
    {
        public static FeeItem Map(this PlatformFee fee) => new FeeItem(fee.Description.SelfOrEmpty(), fee.Note.SelfOrEmpty(), fee.Amount);
    }
}
