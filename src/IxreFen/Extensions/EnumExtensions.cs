/*
 * Reads the DescriptionAttribute text of enum members and falls back to the member name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace IxreFen.Extensions
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum value)
        {
            // Looks up the public static field named after the value and reads its attribute. A
            // member without one returns its name.
            var attribute = value.GetType().GetField(value.ToString()).GetCustomAttribute<DescriptionAttribute>();
            if (attribute != null)
            {
                return attribute.Description;
            }
            return value.ToString();
        }

        public static List<string> GetAllDescriptions<T>() where T : Enum
        {
            var descriptions = new List<string>();
            // Order follows Enum.GetValues, with one entry per defined value.
            foreach (Enum item in Enum.GetValues(typeof(T)))
            {
                descriptions.Add(GetDescription(item));
            }
            return descriptions;
        }
    }
}
