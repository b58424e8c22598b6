/*
 * Carries order, store, payment and price details as navigation parameters. Each property reads
 * and writes the inherited Bundle under a key equal to its own name. Scalars are stored directly,
 * with a default when absent: null for strings, 0 for numbers, false for flags. The two list
 * properties are stored as serialized text and deserialized again on every read.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System.Collections.Generic;
using WelneRo.Framework.Ordering.FeeDetails;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation
{
    public class OrderConfirmationViewModelParameters : Parameters
    {
        public string OrderNumber
        {
            // The key comes from nameof, so renaming a property changes its key, and values
            // written under the old name are no longer found.
            get => Bundle.GetString(null, nameof(OrderNumber));
            set => Bundle.SetString(value, nameof(OrderNumber));
        }

        public string StoreId
        {
            get => Bundle.GetString(null, nameof(StoreId));
            set => Bundle.SetString(value, nameof(StoreId));
        }

        public string StoreName
        {
            get => Bundle.GetString(null, nameof(StoreName));
            set => Bundle.SetString(value, nameof(StoreName));
        }

        public double StoreLatitude
        {
            // An absent coordinate reads as 0, which cannot be told apart from a stored 0; the
            // same holds for StoreLongitude.
            get => Bundle.GetDouble(0d, nameof(StoreLatitude));
            set => Bundle.SetDouble(value, nameof(StoreLatitude));
        }

        public string PhoneNumber
        {
            get => Bundle.GetString(null, nameof(PhoneNumber));
            set => Bundle.SetString(value, nameof(PhoneNumber));
        }

        public double StoreLongitude
        {
            get => Bundle.GetDouble(0d, nameof(StoreLongitude));
            set => Bundle.SetDouble(value, nameof(StoreLongitude));
        }

        public string GiftCardNumber
        {
            get => Bundle.GetString(null, nameof(GiftCardNumber));
            set => Bundle.SetString(value, nameof(GiftCardNumber));
        }
        
        public string CreditCardNumber
        {
            get => Bundle.GetString(null, nameof(CreditCardNumber));
            set => Bundle.SetString(value, nameof(CreditCardNumber));
        }

        public double PointsEarned
        {
            get => Bundle.GetDouble(0d, nameof(PointsEarned));
            set => Bundle.SetDouble(value, nameof(PointsEarned));
        }

        /// <summary>
        /// Each read runs the stored text through Serializer.Deserialize. Changing the returned
        /// list does not touch the bundle's text, so assign a list to store a change, and the
        /// setter serializes it again.
        /// </summary>
        public List<ReceiptItem> ReceiptItems
        {
            get => Serializer.Deserialize<List<ReceiptItem>>(Bundle.GetString(null, nameof(ReceiptItems)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(ReceiptItems));
        }

        /// <summary>
        /// Tax and the other money values are doubles that read as 0 when never set.
        /// </summary>
        public double Tax
        {
            get => Bundle.GetDouble(0d, nameof(Tax));
            set => Bundle.SetDouble(value, nameof(Tax));
        }

        public double ServiceFees
        {
            get => Bundle.GetDouble(0d, nameof(ServiceFees));
            set => Bundle.SetDouble(value, nameof(ServiceFees));
        }

        public double Discount
        {
            get => Bundle.GetDouble(0d, nameof(Discount));
            set => Bundle.SetDouble(value, nameof(Discount));
        }

        public bool IsRewardApplied
        {
            get => Bundle.GetBool(false, nameof(IsRewardApplied));
            set => Bundle.SetBool(value, nameof(IsRewardApplied));
        }

        public bool IsPromoCodeApplied
        {
            get => Bundle.GetBool(false, nameof(IsPromoCodeApplied));
            set => Bundle.SetBool(value, nameof(IsPromoCodeApplied));
        }

        public double TotalPrice
        {
            get => Bundle.GetDouble(0d, nameof(TotalPrice));
            set => Bundle.SetDouble(value, nameof(TotalPrice));
        }

        public bool IsLoyaltyProgramSupported
        {
            get => Bundle.GetBool(false, nameof(IsLoyaltyProgramSupported));
            set => Bundle.SetBool(value, nameof(IsLoyaltyProgramSupported));
        }

        /// <summary>
        /// Times and dates travel as preformatted strings, and nothing here parses them.
        /// </summary>
        public string OrderCompletedTime
        {
            get => Bundle.GetString(null, nameof(OrderCompletedTime));
            set => Bundle.SetString(value, nameof(OrderCompletedTime));
        }

        /// <summary>
        /// Stored with the long accessors and read back as 0 when absent.
        /// </summary>
        public long LocationId
        {
            get => Bundle.GetLong(0L, nameof(LocationId));
            set => Bundle.SetLong(value, nameof(LocationId));
        }

        public bool IsLocationFavorite
        {
            get => Bundle.GetBool(false, nameof(IsLocationFavorite));
            set => Bundle.SetBool(value, nameof(IsLocationFavorite));
        }

        public bool IsGuest
        {
            get => Bundle.GetBool(false, nameof(IsGuest));
            set => Bundle.SetBool(value, nameof(IsGuest));
        }

        public double Subtotal
        {
            get => Bundle.GetDouble(0d, nameof(Subtotal));
            set => Bundle.SetDouble(value, nameof(Subtotal));
        }

        public double Tip
        {
            get => Bundle.GetDouble(0d, nameof(Tip));
            set => Bundle.SetDouble(value, nameof(Tip));
        }

        public double CustomerHandoffCharge
        {
            get => Bundle.GetDouble(0d, nameof(CustomerHandoffCharge));
            set => Bundle.SetDouble(value, nameof(CustomerHandoffCharge));
        }

        public bool IsTipAllowed
        {
            get => Bundle.GetBool(false, nameof(IsTipAllowed));
            set => Bundle.SetBool(value, nameof(IsTipAllowed));
        }

        public bool IsPickup
        {
            get => Bundle.GetBool(false, nameof(IsPickup));
            set => Bundle.SetBool(value, nameof(IsPickup));
        }

        public string UserAddress
        {
            get => Bundle.GetString(null, nameof(UserAddress));
            set => Bundle.SetString(value, nameof(UserAddress));
        }

        public string OrderTime
        {
            get => Bundle.GetString(null, nameof(OrderTime));
            set => Bundle.SetString(value, nameof(OrderTime));
        }

        public string OrderDate
        {
            get => Bundle.GetString(null, nameof(OrderDate));
            set => Bundle.SetString(value, nameof(OrderDate));
        }

        public bool IsAsap
        {
            get => Bundle.GetBool(false, nameof(IsAsap));
            set => Bundle.SetBool(value, nameof(IsAsap));
        }

        /// <summary>
        /// Stored as serialized text, like ReceiptItems, and rebuilt on every read.
        /// </summary>
        public List<FeeItem> Fees
        {
            get => Serializer.Deserialize<List<FeeItem>>(Bundle.GetString(null, nameof(Fees)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(Fees));
        }
    }
}
