/*
 * Describes one input field a billing scheme asks for: its name and type codes, its label, its
 * length bounds and whether it is required. Values are stored as given, with no range checks
 * between MinLength and MaxLength.
 */
namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public class BillingFieldInputModel
    {
        public BillingFieldInputModel(
            BillingFieldInputName name,
            BillingFieldInputType type,
            string label,
            int minLength,
            int maxLength,
            bool isMandatory)
        {
            this.Name = name;
            this.Type = type;
            this.Label = label;
            this.MinLength = minLength;
            this.MaxLength = maxLength;
            this.IsMandatory = isMandatory;
        }

        public BillingFieldInputName Name { get; private set; }

        public BillingFieldInputType Type { get; private set; }

        public string Label { get; private set; }

        public int MinLength { get; private set; }

        public int MaxLength { get; private set; }

        public bool IsMandatory { get; private set; }
    }
}
