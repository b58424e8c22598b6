/*
 * Trims analytics parameter values and keys to length limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Analytics.Utils
{
    internal class AnalyticsHelpers
    {
        public static IEnumerable<string> AdjustValueToFitLimits(IList<string> itemList, int maxValueLength)
        {
            // Trims only when the total length is over the limit, cutting each item to an equal
            // share. Example: ["abcdef","xy"] with limit 6 totals 8, the share is 3, and the
            // result is ["abc","xy"]. The list is changed in place. A share below 1 leaves
            // everything as it was.
            if (itemList.Sum(item => item.Length) > maxValueLength)
            {
                int maxItemLength = (int)Math.Floor((double)maxValueLength / itemList.Count);

                if(maxItemLength >= 1)
                {
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if (itemList[i].Length > maxItemLength)
                        {
                            itemList[i] = itemList[i].Substring(0, maxItemLength);
                        }
                    }
                } 
            }

            return itemList;
        }

        public static string AdjustKeyToFitLimits(string parameterName, int keyMaxLength)
        {
            // Keeps letters, digits, whitespace and underscores, then turns spaces into
            // underscores before truncating. Example: "Item Size!" becomes "Item_Size". Tabs are
            // kept.
            string adjustedParameterName = new String(Array.FindAll<char>(parameterName.ToCharArray(),
                (char c)          => (char.IsLetterOrDigit(c)
                                       || char.IsWhiteSpace(c)
                                       || c == '_'))).Replace(" ", "_");

            adjustedParameterName = adjustedParameterName.Length <= keyMaxLength ? adjustedParameterName : adjustedParameterName.Substring(0, keyMaxLength);

            return adjustedParameterName;
        }
    }
}
