// This example does the host's part, and no more: the queue-controller program that loads the
// plug-in is not rebuilt here. It prints what the plug-in hands it, builds the device configuration
// row from its command line and creates the plug-in. Each line "<email> <UserStateEx name>" on
// standard input then sets that user's phone-system state; an empty line or the end of input
// disposes the registered entries and exits.
// Usage: Example.exe NAME VENDOR TYPE HOST TOKEN APIKEY [OPTION1 OPTION2 OPTION3]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Gurock.SmartInspect;
using PlugInInterface.Definitions;
using PlugInInterface.Enums;
using PlugInInterface.QueueControllerInterop;
using XCAllyPlugin;

namespace Example
{
    /// <summary>
    /// Console host for the plug-in: it answers registration, user-state, user-property and error
    /// calls by printing them, and it keeps just enough state for the plug-in to read user states
    /// back.
    /// </summary>
    public class Host : IQueueController
    {
        /// <summary>
        /// Holds the entries whose Register call returned OK. UnRegister removes them, and Main
        /// disposes whatever is still here when input ends.
        /// </summary>
        private readonly List<PlugInEntry> Registered = new List<PlugInEntry>();
        /// <summary>
        /// Phone-system state per user, keyed exactly as the first word of each input line.
        /// GetUserProperty reads it back for the "State" property.
        /// </summary>
        private readonly ConcurrentDictionary<String, UserStateEx> States = new ConcurrentDictionary<String, UserStateEx>();

        static void Main(string[] args)
        {
            Host Host = new Host();
            DataTable Table = new DataTable();
            // Six string columns, in the same order as the first six command-line arguments, so
            // Rows.Add can fill them by position.
            foreach (String Column in new[] { DeviceInfoFields.Name, DeviceInfoFields.Vendor, DeviceInfoFields.Type, DeviceInfoFields.Host, DeviceInfoFields.Token, DeviceInfoFields.ID })
                Table.Columns.Add(Column, typeof(String));
            // The three option columns are bool, so each option argument must parse as a bool.
            foreach (String Column in new[] { DeviceInfoFields.Option1, DeviceInfoFields.Option2, DeviceInfoFields.Option3 })
                Table.Columns.Add(Column, typeof(bool));
            // Options are read by index. With "N V T H K A true", index 6 gives bool.Parse("true")
            // = true, and indexes 7 and 8 are past the end, so the && short-circuits to false
            // without indexing. Text such as "yes" makes bool.Parse throw FormatException.
            DataRow Row = Table.Rows.Add(args.Take(6).Concat(Enumerable.Range(6, 3).Select(Index => (Object)(args.Length > Index && bool.Parse(args[Index])))).ToArray());
            // The plug-in object is not stored. It is reached again only through the entries it
            // registers, whose Status is disposed at exit.
            new PlugIn(Host, new Session("XCally"), Row);
            // ReadLine returns null at the end of input, so IsNullOrEmpty ends the loop on either
            // an empty line or end of input.
            for (String Line = Console.ReadLine(); !String.IsNullOrEmpty(Line); Line = Console.ReadLine())
            {
                String[] Parts = Line.Split(' ');
                // A later line for the same address overwrites the earlier state. Enum.Parse is
                // case-sensitive here and throws ArgumentException for a name that is not in
                // UserStateEx.
                Host.States[Parts[0]] = (UserStateEx)Enum.Parse(typeof(UserStateEx), Parts[1]);
            }
            // Disposing an entry can lead to UnRegister, which removes it from Registered. Looping
            // over a copy keeps foreach from failing on a list that changed.
            foreach (PlugInEntry Entry in Host.Registered.ToArray())
                Entry.Status.Dispose(Entry);
        }

        /// <summary>
        /// An entry that needs a licence is answered NotLicensed and never tracked. Every other
        /// entry is accepted. Both outcomes are printed.
        /// </summary>
        public RESULT Register(PlugInEntry PlugIn)
        {
            RESULT Result = PlugIn.LicenseRequired ? RESULT.NotLicensed : RESULT.OK;
            if (Result == RESULT.OK)
                Registered.Add(PlugIn);
            Console.WriteLine($"Register {PlugIn}: {Result}");
            return Result;
        }

        public RESULT UnRegister(PlugInEntry PlugIn)
        {
            // List.Remove returns false without throwing for an unknown entry, so UnRegister
            // always answers OK.
            Registered.Remove(PlugIn);
            Console.WriteLine($"UnRegister {PlugIn}");
            return RESULT.OK;
        }

        /// <summary>
        /// Only prints the call and does not touch States. Values read back through GetUserProperty
        /// therefore change only through standard input.
        /// </summary>
        public RESULT SetUserState(String UserNameOrMailAddress, UserStateEx State, String StateText, PlugInEntry PlugIn = null)
        {
            // The quotes make an empty or space-containing StateText visible in the output.
            Console.WriteLine($"SetUserState {UserNameOrMailAddress} {State} \"{StateText}\"");
            return RESULT.OK;
        }

        /// <summary>
        /// Printed only, never stored, so GetUserProperty does not see these values.
        /// </summary>
        public RESULT SetUserProperty(String UserName, String PropertyName, Object PropertyValue, PlugInEntry PlugIn)
        {
            Console.WriteLine($"SetUserProperty {UserName} {PropertyName} {PropertyValue}");
            return RESULT.OK;
        }

        public Object GetUserProperty(String UserName, String PropertyName, Object DefaultValue, PlugInEntry PlugIn)
        {
            // Answers only the "State" property, with a boxed UserStateEx. An unknown user, any
            // other property name, or a key differing in case falls back to DefaultValue, because
            // the dictionary uses the default ordinal comparer.
            return PropertyName == "State" && States.TryGetValue(UserName, out UserStateEx State) ? State : DefaultValue;
        }

        public void AddError(String ErrorNumber, Exception Exception = null, int Timeout = 0, String AdditionalInformation = "")
        {
            // The exception and the timeout are ignored; only the number and the extra text are
            // printed.
            Console.WriteLine($"AddError {ErrorNumber} {AdditionalInformation}");
        }

        public void RemoveError(String ErrorNumber)
        {
            Console.WriteLine($"RemoveError {ErrorNumber}");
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
