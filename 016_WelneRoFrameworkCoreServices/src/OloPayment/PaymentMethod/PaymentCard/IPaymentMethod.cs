namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod.PaymentCard
{
    /// <summary>
    /// A payment method the user can pay with, known by its ordering API payment type.
    /// </summary>
    public interface IPaymentMethod
    {
        string OloPaymentType { get; }
    }
}
