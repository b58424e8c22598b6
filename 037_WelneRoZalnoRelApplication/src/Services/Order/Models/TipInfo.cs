/*
 * Mutable ITipInfo that holds an optional tip percent and an optional amount.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    [Serializable]
    public class TipInfo : ITipInfo
    {
        public double? Percent { get; set; }

        public double? Amount { get; set; }
    }
}
