using System;

namespace Move.EvApp.Shared.Attributes
{
    /// <summary>
    /// Names the key of a member's localized text in the resource class given by
    /// <see cref="LocalizedResourceAttribute"/> on its enum.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizedDescriptionAttribute : Attribute
    {
        public LocalizedDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }
}
