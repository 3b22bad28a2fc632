namespace Move.EvApp.Shared.DTOs.MapClustering.Clustering
{
    /// <summary>
    /// Clustering configuration
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Use one of 1, 2 or 3 to cover all nodes at next level
        /// </summary>
        public const int OuterGridExtend = 1;

        /// <summary>
        /// If set to <code>true</code> then for each non empty grid cell the
        /// centroid will be updated to be pointing to one of the data points contained within the cell.
        /// </summary>
        public const bool DoUpdateAllCentroidsToNearestContainingPoint = true;

        /// <summary>
        /// Merge grid if their centroids are close to each other. Centroids are close to each
        /// other if they are within the specified distance <code>MergeWithin</code>.
        ///
        /// Merging will make the grid smaller and may save up to 1/3 of the memory footprint
        /// in a high scattered data set.
        /// </summary>
        public const bool DoMergeGridIfCentroidsAreCloseToEachOther = true;

        /// <summary>
        /// Only global setting used for merging grid. Sets the range within which centroids will be merged.
        /// <br />
        /// This depends on how zoomed the map is and what kind of objects are being visualized.
        /// If zoomed in range of 10-21m should be good. Centroids within this range
        /// will be regarded as just one marker.
        /// </summary>
        public const double MergeWithin = 2;

        /// <summary>
        /// Smallest cluster size. Default is 3, which means that each cluster will contain at least 3 items.
        /// If less then 3 then no aggregation will happen.
        /// </summary>
        public const int MinClusterSize = 3;
    }
}
