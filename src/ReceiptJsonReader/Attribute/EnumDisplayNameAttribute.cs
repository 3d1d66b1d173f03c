/*
 * Attaches a display name to an enum member, since only fields may carry it; DisplayName reads it
 * back.
 */
using System;

namespace ReceiptJsonReader.Attribute
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDisplayNameAttribute : System.Attribute
    {
        public string DisplayName { get; private set; }

        public EnumDisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }
    }
}
