using PlugInInterface.Definitions;
using PlugInInterface.Enums;

namespace PlugInInterface.PBXInterop
{
    /// <summary>
    /// Swyx plugin interface
    /// </summary>
    public interface IPBX : IPlugIn
    {
        /// <summary>
        /// Log on call and chat centre agent
        /// </summary>
        /// <param name="GroupName">Name of group</param>
        /// <param name="UserName">Name of user</param>
        /// <param name="PlugIn">PlugIn entry</param>
        /// <returns>Operation result</returns>
        RESULT LogOnUserToGroup(string GroupName, string UserName, PlugInEntry PlugIn);

        /// <summary>
        /// Log off call and chat centre agent
        /// </summary>
        /// <param name="GroupName">Name of group</param>
        /// <param name="UserName">Name of user</param>
        /// <param name="PlugIn">PlugIn entry</param>
        /// <returns>Operation result</returns>
        RESULT LogOffUserFromGroup(string GroupName, string UserName, PlugInEntry PlugIn);

        /// <summary>
        /// Create call and chat centre
        /// </summary>
        /// <param name="GroupName">Name of group</param>
        /// <param name="Type">Users group type</param>
        /// <param name="PlugIn">PlugIn entry</param>
        /// <returns>Operation result</returns>
        RESULT CreateGroup(string GroupName, GroupType Type, PlugInEntry PlugIn);

        /// <summary>
        /// Delete call and chat centre
        /// </summary>
        /// <param name="GroupName">Name of group</param>
        /// <param name="Type">Users group type</param>
        /// <param name="PlugIn">PlugIn entry</param>
        /// <returns>Operation result</returns>
        RESULT DeleteGroup(string GroupName, GroupType Type, PlugInEntry PlugIn);

        /// <summary>
        /// Start sync process
        /// </summary>
        /// <param name="GroupName">Name of group</param>
        /// <param name="PlugIn">PlugIn entry</param>
        /// <returns>Operation result</returns>
        RESULT SyncCheck(string GroupName, PlugInEntry PlugIn);

        /// <summary>
        /// Sort group members
        /// </summary>
        /// <param name="GroupName">Name of group</param>
        /// <param name="PlugIn">PlugIn entry</param>
        /// <returns>Operation result</returns>
        RESULT SortGroupMembers(string GroupName, PlugInEntry PlugIn);
    }
}
