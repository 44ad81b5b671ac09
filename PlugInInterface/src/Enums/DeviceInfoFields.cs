/*
 * Holds the string keys for device settings. They cover identity and connection (vendor, type,
 * host, credentials, token), links to a user or queue, light colour and brightness, and routing
 * settings. They also cover speech settings, numbered counters and options, trigger timing and
 * display state. Each value matches its constant name, and every member is const, so callers carry
 * a copy of each value from their own build.
 */
#pragma warning disable 1591
namespace PlugInInterface.Enums
{
    public static class DeviceInfoFields
    {
        public const string Key = "Key";
        public const string Root = "Root";

        public const string Vendor = "Vendor";
        public const string Type = "Type";
        public const string Name = "Name";
        public const string Host = "Host";
        public const string UserName = "UserName";
        /// <summary>
        /// Password and Token are only field names; the constants hold no credential.
        /// </summary>
        public const string Password = "Password";
        public const string Tenant = "Tenant";
        public const string ID = "ID";
        public const string Token = "Token";
        public const string Info = "Info";
        public const string Filter = "Filter";

        public const string AssociatedToUser = "AssociatedToUser";
        public const string AutoAssociateByName = "AutoAssociateByName";
        public const string AssociatedUserName = "AssociatedUserName";
        public const string AssociatedUserID = "AssociatedUserID";
        public const string AssociatedToQueue = "AssociatedToQueue";
        public const string AssociatedQueueID = "AssociatedQueueID";
        public const string AssociatedQueueName = "AssociatedQueueName";

        public const string CurrentColor = "CurrentColor";
        public const string CurrentBrightness = "CurrentBrightness";

        /// <summary>
        /// CreateRoutingRecord, NumberPrefix and TrunkGroupName share their names with fields of
        /// PlugInEntry. For example, PlugInEntry.ToCompleteNumber joins the prefix and the number,
        /// so a prefix of "9" and the number "123" give "9123".
        /// </summary>
        public const string CreateRoutingRecord = "CreateRoutingRecord";
        public const string NumberPrefix = "NumberPrefix";
        public const string TrunkGroupName = "TrunkGroupName";

        public const string Voices = "Voices";
        public const string Announcement = "Announcement";
        public const string Voice = "Voice";
        public const string Language = "Language";
        public const string LanguageCode = "LanguageCode";
        public const string Gender = "Gender";
        public const string Speed = "Speed";
        public const string Pitch = "Pitch";
        public const string Volume = "Volume";
        /// <summary>
        /// Counter1 to Counter4, CounterMonth1 to CounterMonth4 and Option1 to Option4 are numbered
        /// in step. An index can be appended to a base name to reach the matching key, as long as
        /// the suffix stays between 1 and 4.
        /// </summary>
        public const string Counter1 = "Counter1";
        public const string Counter2 = "Counter2";
        public const string Counter3 = "Counter3";
        public const string Counter4 = "Counter4";
        public const string CounterMonth1 = "CounterMonth1";
        public const string CounterMonth2 = "CounterMonth2";
        public const string CounterMonth3 = "CounterMonth3";
        public const string CounterMonth4 = "CounterMonth4";
        public const string Option1 = "Option1";
        public const string Option2 = "Option2";
        public const string Option3 = "Option3";
        public const string Option4 = "Option4";
        public const string LastTriggered = "LastTriggered";
        public const string TriggerDeadTime = "TriggerDeadTime";

        public const string Reachable = "Reachable";
        public const string Refresh = "Refresh";
        public const string Expanded = "Expanded";
        public const string MasterObject = "MasterObject";
        public const string SlaveObject = "SlaveObject";

        /// <summary>
        /// IsDeleted is the same string in the call, device, group and user key classes.
        /// </summary>
        public const string IsDeleted = "IsDeleted";
    }
}
