/*
 * Holds the string keys of a group record. They cover names and ids, including one id per
 * membership view, and member lists by name, virtual name and id. They also cover counts by member
 * state and post-processing cause, flags for special groups, and virtual, licensing and deletion
 * markers. Most values match their identifiers; the exceptions are noted below. Every key is
 * const, so callers compiled earlier keep the old value until they are rebuilt.
 */
#pragma warning disable 1591
namespace PlugInInterface.Enums
{
    /// <summary>
    /// The class is static and holds no state; it only supplies key strings.
    /// </summary>
    public static class GroupInfoFields
    {
        public const string Name = "Name";
        public const string VirtualName = "VirtualName";
        public const string PreviousName = "PreviousName";
        public const string CallingType = "CallingType";
        public const string CallingTimeout = "CallingTimeout";
        /// <summary>
        /// The suffixes of the IDLoggedOff to IDViewOnly keys match the GroupType members
        /// LoggedOff, Sorted, LogonControl, Supervisor and ViewOnly. GroupType's Normal,
        /// SortedGlobal and Special have no id key of their own.
        /// </summary>
        public const string ID = "ID";
        public const string IDLoggedOff = "IDLoggedOff";
        public const string IDSorted = "IDSorted";
        public const string IDLogonControl = "IDLogonControl";
        public const string IDSupervisor = "IDSupervisor";
        public const string IDViewOnly = "IDViewOnly";

        public const string InternalNumber = "InternalNumber";
        public const string AlternativeNumber = "AlternativeNumber";
        public const string InternalNumbers = "InternalNumbers";
        public const string Members = "Members";
        public const string MembersLoggedOn = "MembersLoggedOn";
        public const string MembersLoggedOff = "MembersLoggedOff";
        public const string MembersSorted = "MembersSorted";
        public const string MembersSortedGlobal = "MembersSortedGlobal";
        /// <summary>
        /// The identifier says LogonControl, but the stored key is "MembersAutoLogon". Anything
        /// that builds keys from identifier names would miss it.
        /// </summary>
        public const string MembersLogonControl = "MembersAutoLogon";
        public const string MembersSupervisor = "MembersSupervisor";
        public const string MembersViewOnly = "MembersViewOnly";
        public const string VirtualMembers = "VirtualMembers";
        public const string VirtualMembersLoggedOn = "VirtualMembersLoggedOn";
        public const string VirtualMembersLoggedOff = "VirtualMembersLoggedOff";
        public const string VirtualMembersSorted = "VirtualMembersSorted";
        /// <summary>
        /// The same split applies here: the virtual logon-control list is stored under
        /// "VirtualMembersAutoLogon".
        /// </summary>
        public const string VirtualMembersLogonControl = "VirtualMembersAutoLogon";
        public const string VirtualMembersSupervisor = "VirtualMembersSupervisor";
        public const string VirtualMembersViewOnly = "VirtualMembersViewOnly";

        public const string MemberIDs = "MemberIDs";
        public const string MemberIDsLoggedOn = "MemberIDsLoggedOn";
        public const string MemberIDsLoggedOff = "MemberIDsLoggedOff";
        public const string MemberIDsSorted = "MemberIDsSorted";
        public const string MemberIDsLogonControl = "MemberIDsLogonControl";
        public const string MemberIDsSupervisor = "MemberIDsSupervisor";
        /// <summary>
        /// The stored key ends in "Viewonly" with a lowercase o. Case-sensitive comparisons
        /// therefore match only this constant, not the identifier's spelling.
        /// </summary>
        public const string MemberIDsViewOnly = "MemberIDsViewonly";

        public const string CountGroup = "CountGroup";
        public const string CountGroupLoggedOn = "CountGroupLoggedOn";
        public const string CountGroupLoggedOff = "CountGroupLoggedOff";
        public const string CountGroupAvailable = "CountGroupAvailable";
        public const string CountLoggedOn = "CountLoggedOn";
        public const string CountLoggedOff = "CountLoggedOff";
        public const string CountBusy = "CountBusy";
        public const string CountAway = "CountAway";
        public const string CountDND = "CountDND";
        /// <summary>
        /// The suffixes of the post-processing counts follow PostProcessingCause names, except
        /// Pickup. That enum splits it into PickupStarted and PickupFinished. Rating, Failure and
        /// Persistent have no count key, although UserInfoFields has a flag for each.
        /// </summary>
        public const string CountPostProcessingManual = "CountPostProcessingManual";
        public const string CountPostProcessingPaused = "CountPostProcessingPaused";
        public const string CountPostProcessingPickup = "CountPostProcessingPickup";
        public const string CountPostProcessingOutgoing = "CountPostProcessingOutgoing";
        public const string CountPostProcessingCallRouting = "CountPostProcessingCallRouting";
        public const string CountPostProcessingAutoLogOff = "CountPostProcessingAutoLogOff";
        public const string CountPostProcessingCustom = "CountPostProcessingCustom";

        /// <summary>
        /// These four flags are specific to groups; UserInfoFields has no key of the same name.
        /// </summary>
        public const string IsSpecialGroupRequired = "IsSpecialGroupRequired";
        public const string IsEveryOneGroup = "IsEveryOneGroup";
        public const string IsAdministrationProfileGroup = "IsAdministrationProfileGroup";
        public const string IsConferencingGroup = "IsConferencingGroup";

        /// <summary>
        /// IsPersistent through IsDeleted also exist in UserInfoFields with identical values, so
        /// code handling both record kinds can share these keys.
        /// </summary>
        public const string IsPersistent = "IsPersistent";
        public const string IsVirtual = "IsVirtual";
        public const string VirtualNumberPrefix = "VirtualNumberPrefix";
        public const string VirtualIdentifier = "VirtualIdentifier";
        public const string Source = "Source";
        public const string IsLicensed = "IsLicensed";
        public const string IsVolatile = "IsVolatile";
        public const string IsDeleted = "IsDeleted";
    }
}
