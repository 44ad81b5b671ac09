/*
 * Holds the vendor names as strings, with None and All next to them. Each value matches its
 * identifier, except one whose identifier adds a leading underscore because a C# identifier cannot
 * start with a digit.
 */
#pragma warning disable 1591
namespace PlugInInterface.Enums
{
    public static class DeviceVendors
    {
        public const string None = "None";
        public const string All = "All";

        public const string PhilipsHue = "PhilipsHue";
        public const string Google = "Google";
        public const string IFTTT = "IFTTT";
        public const string _3iMedia = "3iMedia";
        public const string Microsoft = "Microsoft";
        public const string Innovaphone = "Innovaphone";
        public const string Other = "Other";
    }
}
