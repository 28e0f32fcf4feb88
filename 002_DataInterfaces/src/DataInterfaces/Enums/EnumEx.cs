/*
 * Converts between enum members and the text kept in their EnumStringDescription attributes, using
 * reflection over the enum's fields. Both methods throw InvalidOperationException when T is not an
 * enum type.
 */
using System;

namespace DataInterfaces.Enums
{
    public static class EnumEx
    {
        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            // A field that has the attribute matches only by its description text, never by its
            // member name; a field without it matches by name. For DataColumnPurpose, "both"
            // returns cpBoth, while "cpBoth" finds no match and ends in the ArgumentException
            // below. Comparison is exact and case-sensitive.
            foreach (var field in type.GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field,
                    typeof(EnumStringDescription)) as EnumStringDescription;
                if (attribute != null)
                {
                    if (attribute.description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException("Not found.", "description");
        }
        public static string GetDescription<T>(this T value)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            // GetName returns null when the value has no named member, for example a cast number
            // outside the enum's members; the method then returns null, and it does the same when
            // the member has no description attribute.
            string name = Enum.GetName(type, value);
            if (name != null)
            {
                System.Reflection.FieldInfo field = type.GetField(name);
                if (field != null)
                {
                    EnumStringDescription attr =
                           Attribute.GetCustomAttribute(field,
                             typeof(EnumStringDescription)) as EnumStringDescription;
                    if (attr != null)
                    {
                        return attr.description;
                    }
                }
            }
            return null;
        }
    }
}
