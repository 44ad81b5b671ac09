/*
 * Holds the string names of device kinds, together with the None and All entries. C# identifiers
 * cannot hold a hyphen, so those identifiers use underscores while their values use hyphens.
 */
#pragma warning disable 1591
namespace PlugInInterface.Enums
{
    public static class DeviceTypes
    {
        public const string None = "None";
        public const string All = "All";

        public const string Bridge = "Bridge";
        public const string Light = "Light";
        public const string LightGroup = "LightGroup";
        public const string Pbx = "Pbx";
        public const string Status = "Status";
        public const string Trigger = "Trigger";
        public const string Wallboard = "Wallboard";
        /// <summary>
        /// Here the identifier and the value differ: External_Calendar stores "External-Calendar".
        /// Any lookup must use the constant rather than the identifier's spelling.
        /// </summary>
        public const string External_Calendar = "External-Calendar";
        public const string Imported_Calendar = "Imported-Calendar";
        public const string Exchange_Server = "Exchange-Server";
        public const string Exchange_Resource = "Exchange-Resource";

        public const string API_Services = "API-Services";
        public const string Text_To_Speech_Service = "Text-To-Speech-Service";
        public const string Speech_Recognition_Service = "Speech-Recognition-Service";
        public const string Translation_Service = "Translation-Service";

        public const string Text_To_Speech_Announcement = "Text-To-Speech-Announcement";
        public const string Text_To_Speech_Sample_Announcement = "Text-To-Speech-Sample-Announcement";
    }
}
