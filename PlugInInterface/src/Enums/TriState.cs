namespace PlugInInterface.Enums
{
    /// <summary>
    /// Tri-State indicator
    /// </summary>
    public enum TriState
    {
        /// <summary>
        /// False value
        /// </summary>
        False,
        /// <summary>
        /// True value
        /// </summary>
        True,
        /// <summary>
        /// Not set
        /// </summary>
        NotSet,
        /// <summary>
        /// Intermediate value
        /// </summary>
        Intermediate
    }
}
