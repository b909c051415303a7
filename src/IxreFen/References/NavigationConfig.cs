/*
 * Holds one ordered array of journey route segments, from an empty first entry through to "final",
 * shared through a static class.
 */
namespace IxreFen.References
{
    public static class NavigationConfig
    {
        /// <summary>
        /// The field is neither readonly nor a copy, so any caller can reassign it or overwrite
        /// entries at runtime.
        /// </summary>
        public static string[] Journeys =
        {
            "",
            "are-you-tired",
            "welcome",
            "acknowledge",
            "your-shoe",
            "flip",
            "choose-picker",
            "take-a-break",
            "satisfaction",
            "your",
            "remember",
            "your-steps",
            "nice-try",
            "ready",
            "surveys",
            "soles",
            "share-your-story",
            "appreciate",
            "badges",
            "final",
        };
    }
}
