/*
 * Carries a redemption's tracking code, expiry time and amount to the QR code screen, each kept in
 * the Bundle under its property name. A missing key reads back as null, DateTime.MinValue or 0.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public class RewardQrCodeParameters : Parameters
    {
        public string QrCode
        {
            get => Bundle.GetString(default, nameof(QrCode));
            set => Bundle.SetString(value, nameof(QrCode));
        }

        public DateTime ExpiresAt
        {
            get => Bundle.GetDateTime(default, nameof(ExpiresAt));
            set => Bundle.SetDateTime(value, nameof(ExpiresAt));
        }

        public double Amount
        {
            get => Bundle.GetDouble(default, nameof(Amount));
            set => Bundle.SetDouble(value, nameof(Amount));
        }
    }
}
