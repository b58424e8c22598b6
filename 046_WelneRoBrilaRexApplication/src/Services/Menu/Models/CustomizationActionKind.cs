/*
 * Flag set of customization actions; powers of two combine, so Add | Swap is 5.
 */
using System;

namespace WelneRo.BrilaRex.Application.Services.Menu.Models
{
    [Flags]
    public enum CustomizationActionKind
    {
        None = 0,
        Add = 1,
        Remove = 2,
        Swap = 4,
        ChangeQuantity = 8
    }
}
