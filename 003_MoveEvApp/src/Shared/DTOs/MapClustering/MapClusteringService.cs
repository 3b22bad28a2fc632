/*
 * Turns a map zoom into a clustering level. The zoom is truncated to an integer and raised to the
 * first entry in LayersValues above it, and that entry's index is the level.
 */
using System.Linq;

namespace Move.EvApp.Shared.DTOs.MapClustering
{
    public class MapClusteringService
    {
        public static readonly int[] LayersValues = {1, 3, 5, 6, 7, 8, 9, 10, 11, 12};
        public static readonly int LevelsCount = LayersValues.Length + 1;
        public const int LastLayer = 13;

        public static int GetLevel(double zoom)
        {
            var layer = GetZoomLayer(zoom);
            var level = LayersValues.Select((value, idx) => new {idx, value})
                                    .Where(e => e.value == layer).Select(e => (int?) e.idx).FirstOrDefault();
            // Zoom 4.7 truncates to 4, and the first entry above 4 is 5, at index 2, so the level
            // is 2. Zoom 12 or more gives LastLayer, which is not in the table, so the level is
            // 10.
            return level ?? LayersValues.Length;
        }

        private static int GetZoomLayer(double zoom)
        {
            var value = (int) zoom;
            foreach (var layer in LayersValues)
            {
                if (value < layer)
                {
                    return layer;
                }
            }

            return LastLayer;
        }
    }
}
