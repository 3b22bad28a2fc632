/*
 * Resolves display text for enum values by reflecting over their attributes. GetKey picks a key in
 * order of precedence, and GetLocalizedDescription then reads a property of that name from the
 * resource type given by the enum's LocalizedResource attribute. When there is no such resource
 * type or property, the key itself is returned.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Move.EvApp.Shared.Attributes;

namespace Move.EvApp.Shared.Extensions;

public static class LocalizationExtensions
{
    public static string ToInvariantString(this double value) =>
        value.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// The localized key is used when the enum type has LocalizedResource, otherwise a Description
    /// attribute, otherwise the member name. A combined flags value such as "A, B" matches no
    /// member and ends up as that string.
    /// </summary>
    public static string GetKey(this Enum input) => GetLocalizedDescriptionKey(input) ??
        GetDescriptionAttributeValue(input) ?? input.ToString();

    public static string GetLocalizedDescription(this Enum input)
    {
        if (!input.GetType().GetTypeInfo().IsEnum)
        {
            throw new ArgumentException("Invalid input type: the input type should be an enum", nameof(input));
        }

        var localizedKey = input.GetKey();

        return input.GetLocalizedValue(localizedKey);
    }

    public static string GetLocalizedValue(this Enum input, string key)
    {
        if (key == null) return null;

        var resources = input.GetType().GetTypeInfo().GetCustomAttribute<LocalizedResourceAttribute>()?.Type;
        if (resources == null) return key;

        var resourcePropertyInfo = resources.GetTypeInfo().GetDeclaredProperty(key);

        // A missing property yields the key, so an untranslated value still shows readable text.
        return (string) resourcePropertyInfo?.GetValue(resources) ?? key;
    }

    private static string GetDescriptionAttributeValue(object input)
    {
        var type = input.GetType();
        var propertyName = input.ToString();
        var memInfo = type.GetTypeInfo().DeclaredMembers.FirstOrDefault(m => m.Name == propertyName);

        return memInfo?.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>()?.Description;
    }

    private static string GetLocalizedDescriptionKey(object input)
    {
        var type = input.GetType();

        // check if class is decorated with LocalizedResource attribute
        var localizedAttr = type.GetTypeInfo().GetCustomAttribute<LocalizedResourceAttribute>();
        if (localizedAttr == null) return null;

        var propertyName = input.ToString();
        var memInfo = type.GetTypeInfo().DeclaredMembers.FirstOrDefault(m => m.Name == propertyName);

        // Once the type has the attribute, this never returns null: a member without
        // LocalizedDescription uses its own name as the key.
        return memInfo?.GetCustomAttribute<LocalizedDescriptionAttribute>()?.Description ?? propertyName;
    }
}
