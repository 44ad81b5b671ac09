/*
 * Holds the string keys of a user record. They cover identity and numbers, call counts and
 * duration, status, appointment and presence texts with expiry dates, and post-processing details.
 * They also cover mobile extension, forwarding, monitoring, login permissions, and the same
 * virtual and licensing markers as GroupInfoFields. Each value matches its identifier, except
 * AppointmentText. All members are const, so callers hold copies from their own compile.
 */
#pragma warning disable 1591
namespace PlugInInterface.Enums
{
    /// <summary>
    /// The class is static and only supplies keys; it keeps no state.
    /// </summary>
    public static class UserInfoFields
    {
        public const string Name = "Name";
        public const string VirtualName = "VirtualName";
        public const string ID = "ID";
        public const string State = "State";
        public const string InternalCalls = "InternalCalls";
        public const string IncomingCalls = "IncomingCalls";
        public const string OutgoingCalls = "OutgoingCalls";
        public const string ConferenceCalls = "ConferenceCalls";
        public const string ResultingCallType = "ResultingCallType";
        public const string CallDuration = "CallDuration";
        /// <summary>
        /// InternalNumber, AlternativeNumber and InternalNumbers carry the same values as the
        /// GroupInfoFields keys of the same name.
        /// </summary>
        public const string InternalNumber = "InternalNumber";
        public const string AlternativeNumber = "AlternativeNumber";
        public const string InternalNumbers = "InternalNumbers";
        public const string PublicNumber = "PublicNumber";
        public const string PublicNumbers = "PublicNumbers";
        public const string LoginTime = "LoginTime";
        public const string FreeStatusText = "FreeStatusText";
        /// <summary>
        /// The identifier says AppointmentText, but the stored key is "AppointmentData". Lookups
        /// must go through this constant.
        /// </summary>
        public const string AppointmentText = "AppointmentData";
        public const string AppointmentExpirationDate = "AppointmentExpirationDate";
        public const string PresenceData = "PresenceData";
        public const string AdvancedStatusText = "AdvancedStatusText";
        public const string AdvancedStatusExpirationDate = "AdvancedStatusExpirationDate";
        public const string EMailAddress = "EMailAddress";
        public const string SMTPAddress = "SMTPAddress";
        public const string Description = "Description";
        public const string Location = "Location";
        public const string LocationDescription = "LocationDescription";
        /// <summary>
        /// Cause, StatusText and Duration each have a plain key and a Forced key. The Start, End
        /// and Ready dates that follow have no Forced variant.
        /// </summary>
        public const string PostProcessingCause = "PostProcessingCause";
        public const string PostProcessingCauseForced = "PostProcessingCauseForced";
        public const string PostProcessingStatusText = "PostProcessingStatusText";
        public const string PostProcessingStatusTextForced = "PostProcessingStatusTextForced";
        public const string PostProcessingDuration = "PostProcessingDuration";
        public const string PostProcessingDurationForced = "PostProcessingDurationForced";
        public const string PostProcessingStartDate = "PostProcessingStartDate";
        public const string PostProcessingEndDate = "PostProcessingEndDate";
        public const string PostProcessingReadyDate = "PostProcessingReadyDate";
        /// <summary>
        /// The per-cause flags include Rating, Failure and Persistent, which the group count keys
        /// in GroupInfoFields do not cover.
        /// </summary>
        public const string IsPostProcessing = "IsPostProcessing";
        public const string IsPostProcessingManual = "IsPostProcessingManual";
        public const string IsPostProcessingPaused = "IsPostProcessingPaused";
        public const string IsPostProcessingPickup = "IsPostProcessingPickup";
        public const string IsPostProcessingRating = "IsPostProcessingRating";
        public const string IsPostProcessingOutgoing = "IsPostProcessingOutgoing";
        public const string IsPostProcessingCallRouting = "IsPostProcessingCallRouting";
        public const string IsPostProcessingAutoLogOff = "IsPostProcessingAutoLogOff";
        public const string IsPostProcessingFailure = "IsPostProcessingFailure";
        public const string IsPostProcessingCustom = "IsPostProcessingCustom";
        public const string IsPostProcessingPersistent = "IsPostProcessingPersistent";
        public const string DeliveryAttempts = "DeliveryAttempts";
        public const string LastCallActivity = "LastCallActivity";
        public const string IsMobileExtensionEnabled = "IsMobileExtensionEnabled";
        public const string MobilePhoneNumber = "MobilePhoneNumber";
        /// <summary>
        /// This key shares its name with the MobileExtensionState enum, whose XML values run from
        /// "0" to "2". Nothing here ties the key to that enum's values.
        /// </summary>
        public const string MobileExtensionState = "MobileExtensionState";
        public const string IsDefaultForwarding = "IsDefaultForwarding";
        public const string DefaultForwardingNumber = "DefaultForwardingNumber";
        public const string IsMonitored = "IsMonitored";
        public const string MonitoredBy = "MonitoredBy";
        public const string IsIpPbxLoginAllowed = "IsIpPbxLoginAllowed";
        /// <summary>
        /// The key name holds no token; it only labels where one is stored.
        /// </summary>
        public const string IpPbxAccessToken = "IpPbxAccessToken";
        public const string IsWindowsLoginAllowed = "IsWindowsLoginAllowed";
        public const string IsLocked = "IsLocked";
        public const string IsPersistent = "IsPersistent";
        public const string IsVirtual = "IsVirtual";
        /// <summary>
        /// VirtualNumberPrefix, VirtualIdentifier and Source repeat the GroupInfoFields keys with
        /// identical values.
        /// </summary>
        public const string VirtualNumberPrefix = "VirtualNumberPrefix";
        public const string VirtualIdentifier = "VirtualIdentifier";
        public const string Source = "Source";
        public const string IsLicensed = "IsLicensed";
        public const string IsVolatile = "IsVolatile";
        public const string IsDeleted = "IsDeleted";
        /// <summary>
        /// Image, ImageName, Devices and Object close the list; as keys they say nothing about the
        /// type stored under them.
        /// </summary>
        public const string Image = "Image";
        public const string ImageName = "ImageName";
        public const string Devices = "Devices";
        public const string Object = "Object";
    }
}
