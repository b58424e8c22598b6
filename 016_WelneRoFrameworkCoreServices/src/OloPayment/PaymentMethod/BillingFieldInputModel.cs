/*
 * An immutable description of one billing input field, built by
 * BillingFieldInputExtensions.ToModel. Length limits are stored as given. Type is null when the
 * type code was unknown.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingFieldInputModel
    {
        public BillingFieldInputModel(BillingFieldInputName name, BillingFieldInputType type, string label, int minLength, int maxLength, bool isMandatory)
        {
            Name = name;
            Type = type;
            Label = label;
            MinLength = minLength;
            MaxLength = maxLength;
            IsMandatory = isMandatory;
        }

        public BillingFieldInputName Name { get; private set; }

        public BillingFieldInputType Type { get; private set; }

        public string Label { get; private set; }

        public int MinLength { get; private set; }

        public int MaxLength { get; private set; }

        public bool IsMandatory { get; private set; }
    }
}
