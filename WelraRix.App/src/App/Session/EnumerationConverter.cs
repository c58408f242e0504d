/*
 * Converts enum values to and from strings, using each member's DescriptionAttribute text when
 * present and the member name otherwise. For example, a member Fast marked Description("High
 * speed") converts to "High speed", and either "High speed" or "Fast" converts back to Fast.
 */
using System;
using System.ComponentModel;

namespace WelraRix.App.Session
{
    internal class EnumerationConverter : EnumConverter
    {
        private Type enumType;

        public EnumerationConverter(Type type)
            : base(type)
        {
            this.enumType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            // Only string is offered as a target, whatever the base converter supports.
            return destType == typeof(System.String);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            // The value is mapped to its member name, and that name to the field carrying the
            // attribute.
            DescriptionAttribute da = (DescriptionAttribute)System.Attribute.GetCustomAttribute(enumType.GetField(Enum.GetName(enumType, value)), typeof(DescriptionAttribute));
            return da != null ? da.Description : value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(System.String);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            foreach (var field in enumType.GetFields())
            {
                var da = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                // Matching is exact and case-sensitive, and the first member whose description
                // matches wins.
                if (da != null && (string)value == da.Description)
                {
                    return Enum.Parse(enumType, field.Name);
                }
            }

            // With no description match, the text is parsed as a member name, which Enum.Parse
            // also accepts as a numeric string.
            return Enum.Parse(enumType, (string)value);
        }
    }

}
