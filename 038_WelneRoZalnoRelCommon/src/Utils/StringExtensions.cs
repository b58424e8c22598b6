namespace WelneRo.ZalnoRel.Common.Utils
{
    public static class StringExtensions
    {
        private const int VisibleCouponCharacters = 4;

        /// <summary>
        /// A coupon code fit for logs: every character but the last four is replaced by '*'.
        /// </summary>
        public static string CouponSecureFormat(this string couponCode)
        {
            if (string.IsNullOrEmpty(couponCode) || couponCode.Length <= VisibleCouponCharacters)
            {
                return couponCode;
            }

            return new string('*', couponCode.Length - VisibleCouponCharacters) + couponCode.Substring(couponCode.Length - VisibleCouponCharacters);
        }
    }
}
