/*
 * Represents a combo bundle kind as one of two shared instances, Default and ChooseTwo, each
 * holding its code string; GetFromCode maps text onto those instances.
 */
using System;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class ComboBundleType
   {
      public const string ChooseTwoIdentifier = "choose2";
      public const string DefaultIdentifier = "default";

      public static ComboBundleType Default { get; } = new ComboBundleType("default");

      public static ComboBundleType ChooseTwo { get; } = new ComboBundleType("choose2");

      private ComboBundleType()
      {
      }

      private ComboBundleType(string code)
      {
         Code = code;
      }

      [DataMember]
      public string Code { get; private set; }

      /// <summary>
      /// Matching ignores case, so "Choose2" returns ChooseTwo; null or any other text returns null
      /// rather than throwing.
      /// </summary>
      public static ComboBundleType GetFromCode(string menuItemType)
      {
         ComboBundleType result = null;
         if (string.Equals(menuItemType, DefaultIdentifier, StringComparison.OrdinalIgnoreCase))
            result = Default;

         else if (string.Equals(menuItemType, ChooseTwoIdentifier, StringComparison.OrdinalIgnoreCase))
            result = ChooseTwo;

         return result;
      }
   }
}
