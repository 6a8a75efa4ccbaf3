namespace ChartboostSDK {
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Indicates level type.
    /// </summary>
    public enum CBLevelType {
        /// <summary>
        /// Values start at 1, so 0 names no level type.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5
    }

    /// <summary>
    /// Indicate ChartBoost SDK status Bar Behavior.
    /// </summary>
    public enum CBStatusBarBehavior {
        /// <summary>
        /// The values 0 to 2 are set explicitly; keep them when adding members.
        /// </summary>
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    }
}
