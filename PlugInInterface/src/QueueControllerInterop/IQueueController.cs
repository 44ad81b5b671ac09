using System;
using System.Data;
using PlugInInterface.Definitions;
using PlugInInterface.Enums;

namespace PlugInInterface.QueueControllerInterop
{
    /// <summary>
    /// Domino QC UI plugin interface
    /// </summary>
    public interface IQueueController
    {
        /// <summary>
        /// Register
        /// </summary>
        /// <param name="PlugIn">PlugIn entry</param>
        /// <returns>Operation result</returns>
        RESULT Register(PlugInEntry PlugIn);

        /// <summary>
        /// Un-register
        /// </summary>
        /// <param name="PlugIn">PlugIn entry</param>
        /// <returns>Operation result</returns>
        RESULT UnRegister(PlugInEntry PlugIn);

        /// <summary>
        /// Set user property
        /// </summary>
        /// <param name="UserName">User name</param>
        /// <param name="PropertyName">The JSON property name</param>
        /// <param name="PropertyValue">The JSON property value</param>
        /// <param name="PlugIn">Schudule handler</param>
        /// <returns>Operation result</returns>
        RESULT SetUserProperty(string UserName, string PropertyName, object PropertyValue, PlugInEntry PlugIn);

        /// <summary>
        /// Get user property
        /// </summary>
        /// <param name="UserName">User name</param>
        /// <param name="PropertyName">The JSON property name</param>
        /// <param name="DefaultValue">The JSON property default value</param>
        /// <param name="PlugIn">Schudule handler</param>
        /// <returns>Operation result</returns>
        object GetUserProperty(string UserName, string PropertyName, object DefaultValue, PlugInEntry PlugIn);

        /// <summary>
        /// Delete user
        /// </summary>
        /// <param name="UserName">User name</param>
        /// <param name="PlugIn">Schudule handler</param>
        /// <returns>Operation result</returns>
        RESULT DeleteUser(string UserName, PlugInEntry PlugIn);

        /// <summary>
        /// Set group property
        /// </summary>
        /// <param name="GroupName">Group name</param>
        /// <param name="PropertyName">The JSON property name</param>
        /// <param name="PropertyValue">The JSON property value</param>
        /// <param name="PlugIn">Schudule handler</param>
        /// <returns>Operation result</returns>
        RESULT SetGroupProperty(string GroupName, string PropertyName, object PropertyValue, PlugInEntry PlugIn);

        /// <summary>
        /// Get group property
        /// </summary>
        /// <param name="GroupName">Group name</param>
        /// <param name="PropertyName">The JSON property name</param>
        /// <param name="DefaultValue">The JSON property default value</param>
        /// <param name="PlugIn">Schudule handler</param>
        /// <returns>Operation result</returns>
        object GetGroupProperty(string GroupName, string PropertyName, object DefaultValue, PlugInEntry PlugIn);

        /// <summary>
        /// Delete group
        /// </summary>
        /// <param name="GroupName">Group name</param>
        /// <param name="PlugIn">Schudule handler</param>
        /// <returns>Operation result</returns>
        RESULT DeleteGroup(string GroupName, PlugInEntry PlugIn);

        /// <summary>
        /// Log on user to given queue
        /// </summary>
        /// <param name="GroupName">Group name</param>
        /// <param name="UserName">User name</param>
        /// <param name="PlugIn">Schudule handler</param>
        void LogOnUserToGroup(string GroupName, string UserName, PlugInEntry PlugIn);

        /// <summary>
        /// Log off user from given queue
        /// </summary>
        /// <param name="GroupName">Group name</param>
        /// <param name="UserName">User name</param>
        /// <param name="PlugIn">Schudule handler</param>
        void LogOffUserFromGroup(string GroupName, string UserName, PlugInEntry PlugIn);

        /// <summary>
        /// Remove user from given queue
        /// </summary>
        /// <param name="GroupName">Group name</param>
        /// <param name="UserName">User name</param>
        /// <param name="PlugIn">Schudule handler</param>
        void RemoveUserFromGroup(string GroupName, string UserName, PlugInEntry PlugIn);

        /// <summary>
        /// Sets the userstate of a customer
        /// </summary>
        /// <param name="UserNameOrMailAddress">Criteria to get a specific user</param>
        /// <param name="State">The new user state</param>
        /// <param name="StateText">The new user state text</param>
        /// <param name="PlugIn">Schudule handler</param>
        RESULT SetUserState(string UserNameOrMailAddress, UserStateEx State, string StateText, PlugInEntry PlugIn = null);

        /// <summary>
        /// Try set custom property of call informations for given call.
        /// That means if property is available it can be set a different value to it,
        /// if property is not there a new property will be created.
        /// </summary>
        /// <param name="CallID">The call identifier</param>
        /// <param name="PropertyName">The call information field</param>
        /// <param name="PropertyValue">The call information field value</param>
        /// <param name="PlugIn">Schudule handler</param>
        /// <returns>Operation result</returns>
        RESULT SetCallProperty(string CallID, string PropertyName, object PropertyValue, PlugInEntry PlugIn);

        /// <summary>
        /// Try to get configuration data
        /// </summary>
        /// <param name="DeviceVendor">The device vendor</param>
        /// <param name="DeviceType">The device type</param>
        /// <returns>Configuration data</returns>
        DataTable GetConfigurationData(string DeviceVendor, string DeviceType);

        /// <summary>
        /// Try to get value from JSON
        /// </summary>
        /// <param name="JSON">JSON data</param>
        /// <param name="PropertyName">The JSON property name</param>
        /// <param name="PropertyValue">The JSON property value</param>
        /// <returns>True if property could be resolved, false otherwise</returns>
        bool TryGetValueFromJSON(string JSON, string PropertyName, out string PropertyValue);

        /// <summary>
        /// Sets value in JSON
        /// </summary>
        /// <param name="JSON">JSON data</param>
        /// <param name="PropertyName">The JSON property name</param>
        /// <param name="PropertyValue">The JSON property value</param>
        /// <returns>True if property could be resolved, false otherwise</returns>
        bool SetValueInJSON(ref string JSON, string PropertyName, object PropertyValue);

        /// <summary>
        /// Add error to QC
        /// </summary>
        /// <param name="ErrorNumber">The error number</param>
        /// <param name="Exception">Exception data to add</param>
        /// <param name="Timeout">Timeout in milliseconds</param>
        /// <param name="AdditionalInformation">The information string in addition to what exception has</param>
        void AddError(string ErrorNumber, Exception Exception = null, int Timeout = 0, string AdditionalInformation = "");
        /// <summary>
        /// Remove error from QC
        /// </summary>
        /// <param name="ErrorNumber">The error number</param>
        void RemoveError(string ErrorNumber);
    }
}
