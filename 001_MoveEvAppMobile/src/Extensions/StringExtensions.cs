using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Move.EvApp.Mobile.Extensions
{
    public static class StringExtensions
    {
        public static string ToLetterSpaced(this string source, int spaceCount = 1)
        {
            return string.Join(new string(' ', spaceCount), source.ToArray());
        }

        public static string ToBulletedList(this string source, int spaceCount = 1)
        {
            return $"{string.Concat(Enumerable.Repeat(" ", spaceCount))}﻿· {source}";
        }
        public static string ToInitials(this string source)
        {
            return new String(source.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries).SelectMany(x => x.ToCharArray().Where(char.IsLetter).Take(1)).ToArray());
        }
    }

    public static class StringValidationExtensions
    {
        public static bool IsEmail(this string source)
        {
            try
            {
                var emailRegex = new Regex($@"{Shared.Constants.RegexPatterns.Email}", RegexOptions.IgnoreCase);
                return emailRegex.IsMatch(source);
            }
            catch
            {
                return false;
            }
        }
    }
}
