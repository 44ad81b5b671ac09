namespace PlugInInterface.Enums
{
    /// <summary>
    /// Unknown is 0, so a default or unassigned FilterType is Unknown, not None; None is the one
    /// that shows all users. Members after Unknown are numbered implicitly, in order. There are no
    /// XmlEnum attributes, so XML serialization writes member names, not numbers.
    /// </summary>
    public enum FilterType
    {
        /// <summary>
        /// The unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Show all users
        /// </summary>
        None,
        /// <summary>
        /// Show users of given group
        /// </summary>
        Group,
        /// <summary>
        /// Show users not contained from given group
        /// </summary>
        User,
        /// <summary>
        /// Show users not contained in ant group
        /// </summary>
        NoGroup,
        /// <summary>
        /// Show users not contained in given group
        /// </summary>
        NoUser,
        /// <summary>
        /// Show only users near from given group
        /// </summary>
        UsersAround,
        /// <summary>
        /// Show users loged on to given group
        /// </summary>
        LoggedOn,
        /// <summary>
        /// Show users lod off from given group
        /// </summary>
        LoggedOff,
        /// <summary>
        /// Show users sorted in given group
        /// </summary>
        Sorted,
        /// <summary>
        /// Show users auto logon in given group (Queue Controller)
        /// </summary>
        LogonControl,

        /// <summary>
        /// Show supervisors of given group (Queue Controller)
        /// </summary>
        Supervisor,

        /// <summary>
        /// Show all users of given group (read only)
        /// </summary>
        ViewOnly,
        /// <summary>
        /// Show all users lod on and lod off from given group
        /// </summary>
        LoggedOnAndOff,
        /// <summary>
        /// All logged on agent for whom the user of the filter is configured as supervisor
        /// </summary>
        LoggedOnAndOwn,
        /// <summary>
        /// Show filtered numbers of given group
        /// </summary>
        Number,
        /// <summary>
        /// RemoteNumber has no summary. Its value is one more than Number.
        /// </summary>
        RemoteNumber,
        /// <summary>
        /// Show filtered names of given group
        /// </summary>
        Name,
        /// <summary>
        /// Custom is last. New members added after it leave every existing numeric value unchanged,
        /// while inserting one earlier shifts the values of all members that follow.
        /// </summary>
        Custom
    }
}
