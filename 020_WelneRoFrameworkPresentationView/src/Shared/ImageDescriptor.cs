namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Names an image that each app maps to its own resource; the name is the lookup key.
    /// </summary>
    public class ImageDescriptor
    {
        protected ImageDescriptor(string imageName)
        {
            ImageName = imageName;
        }

        public string ImageName { get; }

        public static readonly ImageDescriptor EmptyStateImage = new ImageDescriptor(nameof(EmptyStateImage));
        public static readonly ImageDescriptor EmptyStateInvertedImage = new ImageDescriptor(nameof(EmptyStateInvertedImage));
        public static readonly ImageDescriptor GuestEmptyStateImage = new ImageDescriptor(nameof(GuestEmptyStateImage));
        public static readonly ImageDescriptor GuestEmptyStateInvertedImage = new ImageDescriptor(nameof(GuestEmptyStateInvertedImage));
        public static readonly ImageDescriptor BagImage = new ImageDescriptor(nameof(BagImage));
        public static readonly ImageDescriptor SandwichImage = new ImageDescriptor(nameof(SandwichImage));

        public static ImageDescriptor AddPaymentMethod()
        {
            return new ImageDescriptor(nameof(AddPaymentMethod));
        }

        /// <summary>
        /// One image per payment type, named after the type, e.g. "PaymentMethod_Mobile-Pay".
        /// </summary>
        public static ImageDescriptor PaymentMethod(WelneRo.Framework.Core.Services.OloPayment.PaymentMethod.PaymentCard.IPaymentMethod paymentMethod)
        {
            return new ImageDescriptor($"{nameof(PaymentMethod)}_{paymentMethod?.OloPaymentType}");
        }
    }
}
