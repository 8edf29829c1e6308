/*
 * Extension helpers that test strings, Guids, lists, dates and decimals for empty or default
 * values. They also turn an enum into its int or its Description text, format a date in one fixed
 * pattern, and map an object's properties to strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Util.Extensions {
    public static class ExtensionMethods {

        public static int toInt(this Enum value) => Convert.ToInt32(value);

        /// <summary>
        /// Looks up the enum member's field by name and reads its DescriptionAttribute; with no
        /// attribute, or no field (an undefined value), the plain ToString text is returned.
        /// </summary>
        public static string toStringDescription(this Enum value) {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute description = field?.GetCustomAttribute<DescriptionAttribute>();
            return description == null ? value.ToString() : description.Description;
        }

        /// <summary>
        /// Null, empty and whitespace-only strings all count as empty.
        /// </summary>
        public static bool isEmpty(this string value) => string.IsNullOrWhiteSpace(value);
        public static bool isNotEmpty(this string value) => !value.isEmpty();
        public static bool isNotEmpty(this Guid value) => value != Guid.Empty;
        public static bool isEmpty<T>(this List<T> value) => value == null || value.Count == 0;
        /// <summary>
        /// The default date is Tool's 1900-01-01, not DateTime.MinValue.
        /// </summary>
        public static bool isNotDefaultDate(this DateTime value) => value != Tool.getDefaultDateTime();
        public static bool isZero(this decimal value) => value == 0M;
        public static string toNFSeDateTime(this DateTime value) => value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

        /// <summary>
        /// Takes only public instance properties that are not indexers and whose value is not null;
        /// values are converted with the invariant culture, so 1.5M becomes "1.5".
        /// </summary>
        public static IDictionary<string, string> ToKeyValue(this object value) {
            return value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.GetIndexParameters().Length == 0 && property.GetValue(value) != null)
                .ToDictionary(property => property.Name, property => Convert.ToString(property.GetValue(value), CultureInfo.InvariantCulture));
        }
    }
}
