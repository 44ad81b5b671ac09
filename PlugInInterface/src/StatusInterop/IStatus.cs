using PlugInInterface.Definitions;
using PlugInInterface.Enums;

namespace PlugInInterface.StatusInterop
{
    /// <summary>
    /// Swyx status plugin interface
    /// </summary>
    public interface IStatus : IPlugIn
    {
        /// <summary>
        /// Sets the userstate.
        /// Possible new state is unavailable but not offline.
        /// </summary>
        /// <param name="UserName">The name of the user</param>
        /// <param name="State">The new user state</param>
        /// <param name="Cause">The post processing cause</param>
        /// <param name="PlugIn">PlugIn entry</param>
        RESULT SetUserState(string UserName, UserStateEx State, PostProcessingCause Cause, PlugInEntry PlugIn = null);
    }
}
