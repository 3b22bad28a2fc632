/*
 * Helpers that look up, list, convert between and take the maximum of enum values, using
 * reflection-based Enum calls.
 */
namespace Move.EvApp.Shared.Extensions
{
    using System;
    using System.Linq;

    public static class EnumExtensions
    {
        public static TEnum GetValue<TEnum>(int value, TEnum defaultValue = default)
        {
            // Convert.ToInt32 throws OverflowException for a backing value outside the int range.
            // When no member matches, defaultValue is returned.
            TEnum[] items = GetValues<TEnum>().Where(e => Convert.ToInt32(e) == value).ToArray();
            if (items.Any())
            {
                return items.First();
            }

            return defaultValue;
        }

        public static TEnum[] GetValues<TEnum>()
        {
            Enum[] items = GetValues(typeof(TEnum));
            return items.OfType<TEnum>().ToArray();
        }

        public static Enum[] GetValues(Type type)
        {
            // Enum.GetValues throws ArgumentException when type is not an enum.
            return Enum.GetValues(type).OfType<Enum>().ToArray();
        }

        public static TEnum Parse<TEnum>(this Enum otherEnum)
        {
            // Converts by member name, not by number, so the target enum needs a member with the
            // same name or Enum.Parse throws.
            return Parse<TEnum>(otherEnum.ToString());
        }

        public static TEnum Parse<TEnum>(string enumString)
        {
            return (TEnum)Enum.Parse(typeof(TEnum), enumString);
        }

        public static TEnum GetBiggest<TObject, TEnum>(this System.Collections.Generic.IEnumerable<TObject> items, System.Func<TObject, TEnum> selector)
        {
            // The (int)(object) cast only succeeds for int-backed enums. An empty sequence gives
            // default(TEnum).
            return items.Select(selector).OrderByDescending(s => (int)(object)s).FirstOrDefault();
        }

        public static TEnum GetBiggest<TEnum>(this System.Collections.Generic.IEnumerable<TEnum> items)
        {
            return items.GetBiggest(i => i);
        }
    }
}
