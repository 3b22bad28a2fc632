/*
 * Picks random elements from an array. With an empty array, Random.Next(0) returns 0 and the
 * indexer throws.
 */
using System;
using System.Collections.Generic;

namespace Move.EvApp.Shared.Extensions;

public static class RandomExtensions
{
    public static T Next<T>(this Random rnd, T[] array) => array[rnd.Next(array.Length)];

    /// <summary>
    /// The sequence never ends, so callers must bound it, for example with Take.
    /// </summary>
    public static IEnumerable<T> NextItem<T>(this Random rnd, T[] array)
    {
        while (true)
        {
            yield return rnd.Next(array);
        }
    }
}
