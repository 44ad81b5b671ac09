/*
 * Holds the string keys that name the fields of a call record. They cover the call id and each
 * party's number, name, device and plug-in, then call timing, conference data and a long run of
 * state flags. Each value is spelled exactly like its constant. The members are const, so each
 * value is copied into every assembly that uses it when that assembly is compiled. A changed value
 * therefore reaches a plug-in only after the plug-in is rebuilt.
 */
#pragma warning disable 1591
namespace PlugInInterface.Enums
{
    /// <summary>
    /// The class is static and holds only constants, so nothing has to be created or initialized
    /// before a key is read, and no state is shared.
    /// </summary>
    public static class CallInfoFields
    {
        public const string CallID = "CallID";
        public const string UnresolvedOriginationName = "UnresolvedOriginationName";
        public const string OriginationNumber = "OriginationNumber";
        public const string OriginationName = "OriginationName";
        /// <summary>
        /// Origination, Called and Destination each get the same four suffixes: Unresolved…Name,
        /// Number, Name and PlugIn. Code that walks the parties can build one key from another by
        /// changing only the prefix.
        /// </summary>
        public const string OriginationPlugIn = "OriginationPlugIn";
        public const string UnresolvedCalledName = "UnresolvedCalledName";
        public const string CalledNumber = "CalledNumber";
        public const string CalledName = "CalledName";
        public const string CalledPlugIn = "CalledPlugIn";
        public const string UnresolvedDestinationName = "UnresolvedDestinationName";
        public const string DestinationNumber = "DestinationNumber";
        public const string DestinationName = "DestinationName";
        public const string DestinationPlugIn = "DestinationPlugIn";
        public const string OriginationDeviceName = "OriginationDeviceName";
        public const string DestinationDeviceName = "DestinationDeviceName";
        public const string Custom7 = "Custom7";
        public const string Charges = "Charges";
        public const string ProjectNumber = "ProjectNumber";

        /// <summary>
        /// The six keys from here to LastViewedTime deal with call timing. They are plain strings,
        /// so nothing here fixes the type or format of the values stored under them.
        /// </summary>
        public const string StartTime = "StartTime";
        public const string ConnectTime = "ConnectTime";
        public const string ScriptConnectTime = "ScriptConnectTime";
        public const string DisconnectTime = "DisconnectTime";
        public const string DisconnectTimeout = "DisconnectTimeout";
        public const string LastViewedTime = "LastViewedTime";

        public const string ConferenceID = "ConferenceID";
        public const string ConferenceRoomNumbers = "ConferenceRoomNumbers";
        public const string ConferenceAssociatedName = "ConferenceAssociatedName";
        public const string ConferenceAssociatedAddress = "ConferenceAssociatedAddress";
        public const string ConferenceAssociatedNumbers = "ConferenceAssociatedNumbers";
        public const string ConferenceAssociatedType = "ConferenceAssociatedType";
        public const string IsVirtualConferencePlanned = "IsVirtualConferencePlanned";

        /// <summary>
        /// From here on, the keys are mostly flags whose names start with Is.
        /// </summary>
        public const string Duration = "Duration";
        public const string State = "State";
        public const string StateConference = "StateConference";
        public const string IsActive = "IsActive";
        public const string IsAdHocConference = "IsAdHocConference";
        public const string IsVirtualConference = "IsVirtualConference";
        public const string IsInternal = "IsInternal";
        public const string IsIncoming = "IsIncoming";
        public const string IsOutgoing = "IsOutgoing";
        public const string IsCallback = "IsCallback";
        public const string IsMobileExtensionManager = "IsMobileExtensionManager";
        public const string IsCTIPlus = "IsCTIPlus";
        public const string IsMonitoring = "IsMonitoring";
        public const string IsCallInfoAdded = "IsCallInfoAdded";
        public const string CallInfo = "CallInfo";
        public const string IsConnectedToCallRouting = "IsConnectedToCallRouting";
        public const string IsConnected = "IsConnected";
        public const string IsDisconnected = "IsDisconnected";
        public const string IsProcessed = "IsProcessed";
        public const string IsVirtual = "IsVirtual";
        public const string IsVisible = "IsVisible";
        public const string IsDeleted = "IsDeleted";
        /// <summary>
        /// Source and VirtualIdentifier also appear in GroupInfoFields and UserInfoFields with the
        /// same string values. A bare key therefore does not show which kind of record it came
        /// from.
        /// </summary>
        public const string Source = "Source";
        public const string VirtualIdentifier = "VirtualIdentifier";
    }
}
