using System;

namespace Move.EvApp.Shared.Attributes
{
    /// <summary>
    /// Names the resource class whose static properties hold the localized texts of an enum.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class LocalizedResourceAttribute : Attribute
    {
        public LocalizedResourceAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }
}
