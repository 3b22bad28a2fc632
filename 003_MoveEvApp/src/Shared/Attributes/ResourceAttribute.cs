using System;

namespace Move.EvApp.Shared.Attributes
{
    /// <summary>
    /// Names the image resource of an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ResourceAttribute : Attribute
    {
        public ResourceAttribute(string resource)
        {
            Resource = resource;
        }

        public string Resource { get; }
    }
}
