using System;
using System.Linq;

namespace SharedExtensions
{
    /// <summary>
    /// Extensions shared by the plug-ins
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Tells whether a value equals one of the given values
        /// </summary>
        /// <param name="Value">Value</param>
        /// <param name="Values">Values to compare with</param>
        /// <returns>True if one of the values equals the value, false otherwise</returns>
        public static bool IsOneOf<T>(this T Value, params T[] Values)
        {
            return Values.Contains(Value);
        }
    }
}
