/*
 * Maps an enum value to a resource key: the Resource text of its member's ResourceAttribute if
 * present, else the member name. A value matching no declared member falls back to its ToString
 * text.
 */
using System;
using System.Linq;
using System.Reflection;
using Move.EvApp.Shared.Attributes;

namespace Move.EvApp.Shared.Extensions;

public static class ResourceExtensions
{
    public static string GetResourceKey(this Enum input)
    {
        var type = input.GetType();
        var propertyName = input.ToString();
        var memInfo = type.GetTypeInfo().DeclaredMembers.FirstOrDefault(m => m.Name == propertyName);

        return memInfo?.GetCustomAttribute<ResourceAttribute>()?.Resource ?? propertyName;
    }
}
