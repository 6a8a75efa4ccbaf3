namespace ChartboostSDK {
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Indicates the error that caused a native-initiated URI to not navigate after a click.
    /// </summary>
    public enum CBClickError {
        /// <summary>
        /// Members take the implicit values 0 to 3 in this order, so reordering them changes their
        /// numbers.
        /// </summary>
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    }
}
