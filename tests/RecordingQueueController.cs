/*
 * Stands in as the host and keeps what the plug-in hands it in concurrent collections, so tests
 * can poll them while sync writes. Registrations, error and unregister calls, user states and
 * properties each go to their own collection. Only the "State" property is answered, from
 * PhoneStates and for the default entry alone. This lets a test feed phone-system states to the
 * plug-in.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using PlugInInterface.Definitions;
using PlugInInterface.Enums;
using PlugInInterface.QueueControllerInterop;

namespace Tests
{
    /// <summary>
    /// Test helper: a queue controller that records what the plug-in hands it
    /// </summary>
    public class RecordingQueueController : IQueueController
    {
        /// <summary>
        /// Returned by every Register call. It must be set before the plug-in is constructed, since
        /// registration happens then.
        /// </summary>
        public RESULT RegisterResult = RESULT.OK;
        /// <summary>
        /// Every registered entry is kept whatever RegisterResult says, so a refused entry can
        /// still be inspected.
        /// </summary>
        public readonly ConcurrentQueue<PlugInEntry> Entries = new ConcurrentQueue<PlugInEntry>();
        /// <summary>
        /// Only UnRegister, AddError and RemoveError are recorded, in call order. Tests compare
        /// this whole sequence, for example a single RemoveError after an OK registration.
        /// </summary>
        public readonly ConcurrentQueue<String> Calls = new ConcurrentQueue<String>();
        /// <summary>
        /// Last "State StateText" set for each user
        /// </summary>
        public readonly ConcurrentDictionary<String, String> States = new ConcurrentDictionary<String, String>();
        public readonly ConcurrentDictionary<String, Object> Properties = new ConcurrentDictionary<String, Object>();
        /// <summary>
        /// Phone-system states the plug-in reads back
        /// </summary>
        public readonly ConcurrentDictionary<String, UserStateEx> PhoneStates = new ConcurrentDictionary<String, UserStateEx>();

        public RESULT Register(PlugInEntry PlugIn)
        {
            // Enqueued before answering, so Entries holds the entry even when the answer refuses
            // it.
            Entries.Enqueue(PlugIn);
            return RegisterResult;
        }

        public RESULT UnRegister(PlugInEntry PlugIn)
        {
            // Records the identifier only, so tests match it against the Guid text.
            Calls.Enqueue("UnRegister " + PlugIn.Identifier);
            return RESULT.OK;
        }

        public RESULT SetUserState(String UserNameOrMailAddress, UserStateEx State, String StateText, PlugInEntry PlugIn = null)
        {
            // Overwrites the user's last state. Tests compare the combined text, for example
            // "UserStateExternalAway Away in XCally (Lunch)".
            States[UserNameOrMailAddress] = $"{State} {StateText}";
            return RESULT.OK;
        }

        public RESULT SetUserProperty(String UserName, String PropertyName, Object PropertyValue, PlugInEntry PlugIn)
        {
            Properties[$"{UserName} {PropertyName}"] = PropertyValue;
            return RESULT.OK;
        }

        public Object GetUserProperty(String UserName, String PropertyName, Object DefaultValue, PlugInEntry PlugIn)
        {
            // IsDefault is false for null and for any other entry, so only a call made with the
            // default entry reads PhoneStates. Every other call, and every other property, gets
            // DefaultValue.
            return PropertyName == "State" && PlugInEntry.IsDefault(PlugIn) && PhoneStates.TryGetValue(UserName, out UserStateEx State) ? State : DefaultValue;
        }

        public void AddError(String ErrorNumber, Exception Exception = null, int Timeout = 0, String AdditionalInformation = "")
        {
            // An empty AdditionalInformation leaves a trailing space, for example "AddError
            // ERR:00219 ".
            Calls.Enqueue($"AddError {ErrorNumber} {AdditionalInformation}");
        }

        public void RemoveError(String ErrorNumber)
        {
            // The plain number is recorded, matching "RemoveError ERR:00219" in the tests.
            Calls.Enqueue("RemoveError " + ErrorNumber);
        }

        public RESULT DeleteUser(String UserName, PlugInEntry PlugIn) => throw new NotImplementedException();
        public RESULT SetGroupProperty(String GroupName, String PropertyName, Object PropertyValue, PlugInEntry PlugIn) => throw new NotImplementedException();
        public Object GetGroupProperty(String GroupName, String PropertyName, Object DefaultValue, PlugInEntry PlugIn) => throw new NotImplementedException();
        public RESULT DeleteGroup(String GroupName, PlugInEntry PlugIn) => throw new NotImplementedException();
        public void LogOnUserToGroup(String GroupName, String UserName, PlugInEntry PlugIn) => throw new NotImplementedException();
        public void LogOffUserFromGroup(String GroupName, String UserName, PlugInEntry PlugIn) => throw new NotImplementedException();
        public void RemoveUserFromGroup(String GroupName, String UserName, PlugInEntry PlugIn) => throw new NotImplementedException();
        public RESULT SetCallProperty(String CallID, String PropertyName, Object PropertyValue, PlugInEntry PlugIn) => throw new NotImplementedException();
        public DataTable GetConfigurationData(String DeviceVendor, String DeviceType) => throw new NotImplementedException();
        public bool TryGetValueFromJSON(String JSON, String PropertyName, out String PropertyValue) => throw new NotImplementedException();
        public bool SetValueInJSON(ref String JSON, String PropertyName, Object PropertyValue) => throw new NotImplementedException();
    }
}
