using System;
using System.Drawing;
using PlugInInterface.Enums;
using PlugInInterface.PBXInterop;
using PlugInInterface.StatusInterop;
using System.Xml.Serialization;

namespace PlugInInterface.Definitions
{
    /// <summary>
    /// Description of a plug in
    /// </summary>
    public class PlugInEntry
    {
        /// <summary>
        /// PlugIn type
        /// </summary>
        public PlugInLicenseType LicenseType = PlugInLicenseType.None;
        /// <summary>
        /// License required by PlugIn
        /// </summary>
        public bool LicenseRequired;
        /// <summary>
        /// PlugIn is initialized
        /// </summary>
        public bool Initialized;
        /// <summary>
        /// Tri-State indicator if remote service PlugIn is connected to is reachable
        /// </summary>
        public TriState Reachable = TriState.NotSet;
        /// <summary>
        /// PlugIn is persistent
        /// </summary>
        public bool Persistent;
        /// <summary>
        /// PlugIn type
        /// </summary>
        public PlugInType Type = PlugInType.Unknown;
        /// <summary>
        /// PlugIn identifier
        /// </summary>
        public Guid Identifier = Guid.NewGuid();
        /// <summary>
        /// PlugIn host
        /// </summary>
        public string Host = String.Empty;
        /// <summary>
        /// URL PlugIn can be configured over
        /// </summary>
        public string ConfigurationUrl = String.Empty;
        /// <summary>
        /// tPlugIn source
        /// </summary>
        public string Source = "CustomPBX";
        /// <summary>
        /// PlugIn source type
        /// </summary>
        public string SourceType = string.Empty;
        /// <summary>
        /// PlugIn prefix for each number which comes from this PlugIn
        /// </summary>
        public string NumberPrefix = string.Empty;
        /// <summary>
        /// PlugIn trunk group name for each number which comes from this PlugIn
        /// </summary>
        public string TrunkGroupName = string.Empty;
        /// <summary>
        /// PlugIn creates routing record
        /// </summary>
        public bool CreateRoutingRecord = true;
        /// <summary>
        /// PlugIn synchronizes away from management for statu
        /// </summary>
        public bool SyncAway = true;
        /// <summary>
        /// PlugIn synchronizes do not disturb from management for status
        /// </summary>
        public bool SyncDoNotDisturb = true;
        /// <summary>
        /// PlugIn synchronizes status text from management for status
        /// </summary>
        public bool SyncStatusText = false;
        /// <summary>
        /// PlugIn ignores away for call control
        /// </summary>
        public bool IgnoreAwayForRouting = false;
        /// <summary>
        /// PlugIn ignores do not disturb for call control
        /// </summary>
        public bool IgnoreDoNotDisturbForRouting = false;

        /// <summary>
        /// PlugIn color in web client
        /// </summary>
        [XmlIgnore]
        public Color Color = Color.Black;

        /// <summary>
        /// PlugIn hue color
        /// </summary>
        [XmlIgnore]
        public string HueColor = "FF0000";
        /// <summary>
        /// Instance of remote service the PlugIn is connected to
        /// </summary>
        [XmlIgnore]
        public IPBX Pbx;
        /// <summary>
        /// Instance of remote service the PlugIn is connected to
        /// </summary>
        [XmlIgnore]
        public IStatus Status;
        /// <summary>
        /// Instance of remot service the PlugIn is connected to
        /// </summary>
        [XmlIgnore]
        public object Service;
        /// <summary>
        /// PlugIn logo in small size
        /// </summary>
        [XmlIgnore]
        public Image SmallImage;
        /// <summary>
        /// PlugIn logo in large size
        /// </summary>
        [XmlIgnore]
        public Image LargeImage;
        /// <summary>
        /// PlugIn last encountered exception
        /// </summary>
        [XmlIgnore]
        public Exception Exception = null;

        /// <summary>
        /// Default constructor
        /// </summary>
        public PlugInEntry()
        {
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="PlugIn">Source</param>
        public PlugInEntry(PlugInEntry PlugIn)
        {
            // The clone constructor copies only the fields listed here; Exception keeps its field
            // initializer. Pbx, Status, Service and the images are references, so the clone shares
            // the same instances. Passing null throws NullReferenceException on this first access.
            Initialized = PlugIn.Initialized;
            Reachable = PlugIn.Reachable;
            Pbx = PlugIn.Pbx;
            Status = PlugIn.Status;
            Service = PlugIn.Service;
            Source = PlugIn.Source;
            SourceType = PlugIn.SourceType;
            CreateRoutingRecord = PlugIn.CreateRoutingRecord;
            SyncAway = PlugIn.SyncAway;
            SyncDoNotDisturb = PlugIn.SyncDoNotDisturb;
            SyncStatusText = PlugIn.SyncStatusText;
            IgnoreAwayForRouting = PlugIn.IgnoreAwayForRouting;
            IgnoreDoNotDisturbForRouting = PlugIn.IgnoreDoNotDisturbForRouting;
            Host = PlugIn.Host;
            ConfigurationUrl = PlugIn.ConfigurationUrl;
            Color = PlugIn.Color;
            HueColor = PlugIn.HueColor;
            SmallImage = PlugIn.SmallImage;
            LargeImage = PlugIn.LargeImage;
            NumberPrefix = PlugIn.NumberPrefix;
            TrunkGroupName = PlugIn.TrunkGroupName;
            // This overwrites the new Guid made by the field initializer. Because equality uses
            // only Identifier, the clone always equals its source.
            Identifier = PlugIn.Identifier;
            Type = PlugIn.Type;
            Persistent = PlugIn.Persistent;
            LicenseRequired = PlugIn.LicenseRequired;
            LicenseType = PlugIn.LicenseType;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Default">Default</param>
        private PlugInEntry(bool Default)
        {
            // Guid.Empty together with Source "SwyxWare" is exactly what IsDefault and
            // IsNullOrDefault test for. Changing either value here stops Default from being
            // recognised. The bool parameter is never read; it only gives this constructor a
            // signature different from the public parameterless one.
            Identifier = Guid.Empty;
            Type = PlugInType.Default;
            Source = "SwyxWare";
            SourceType = "SwyxWare";
            Color = Color.DarkRed;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Identifier">Identifier</param>
        public PlugInEntry(Guid Identifier)
        {
            // All other fields keep their initializers, e.g. Source "CustomPBX" and Type Unknown.
            this.Identifier = Identifier;
        }

        /// <summary>
        /// Default
        /// </summary>
        [XmlIgnore]
        public static PlugInEntry Default = new PlugInEntry(true);

        /// <summary>
        /// Compares two instances
        /// </summary>
        /// <param name="other">other instance</param>
        /// <returns>Comparison result</returns>
        protected bool Equals(PlugInEntry other)
        {
            // Equality is by Identifier alone, and every other field is ignored. Any entry built
            // with Guid.Empty therefore equals Default, even when its Source differs.
            return Identifier.Equals(other.Identifier);
        }

        /// <summary>
        /// Compares two instances
        /// </summary>
        /// <param name="obj">other instance</param>
        /// <returns>Comparison result</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The runtime types must match exactly, so a subclass instance never equals a plain
            // PlugInEntry with the same Identifier.
            if (obj.GetType() != GetType())
                return false;
            return Equals((PlugInEntry)obj);
        }

        /// <summary>
        /// Creates hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Hashing uses the same single field as Equals. Identifier is a public mutable field:
            // changing it while the entry is a dictionary key or set member makes that entry
            // unreachable.
            return Identifier.GetHashCode();
        }

        /// <summary>
        /// Compares to instances for equality
        /// </summary>
        /// <param name="left">this instance</param>
        /// <param name="right">other instance</param>
        /// <returns>Comparing result</returns>
        public static bool operator ==(PlugInEntry left, PlugInEntry right)
        {
            // This calls the static object.Equals, which handles null on either side before
            // calling the override. Using == here would call this operator again without end.
            return Equals(left, right);
        }

        /// <summary>
        /// Compares to instances for unequality
        /// </summary>
        /// <param name="left">this instance</param>
        /// <param name="right">other instance</param>
        /// <returns>Comparing result</returns>
        public static bool operator !=(PlugInEntry left, PlugInEntry right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Compares to PlugIn entries for null value or default value
        /// </summary>
        /// <param name="value">PlugIn entry</param>
        /// <returns>Comparison result</returns>
        public static bool IsNullOrDefault(PlugInEntry value)
        {
            // Both conditions are required. For example, new PlugInEntry(Guid.Empty) has Source
            // "CustomPBX", so it is not default here, even though == Default returns true for it.
            return value == null || (value.Source == "SwyxWare" && value.Identifier == Guid.Empty);
        }

        /// <summary>
        /// Compares to PlugIn entries for default value
        /// </summary>
        /// <param name="value">PlugIn entry</param>
        /// <returns>Comparison result</returns>
        public static bool IsDefault(PlugInEntry value)
        {
            // The != here goes through the overloaded operator, which returns false for null
            // before any field is read.
            return value != null && (value.Source == "SwyxWare" && value.Identifier == Guid.Empty);
        }

        /// <summary>
        /// Convert to complete number, true number with internal number and source specific prefix
        /// </summary>
        /// <param name="InternalNumber">The internal number</param>
        /// <returns>complete number</returns>
        public string ToCompleteNumber(string InternalNumber)
        {
            // Plain concatenation with no separator: prefix "9" and internal number "123" give
            // "9123". With an empty prefix the number is returned unchanged, and a null
            // InternalNumber yields just the prefix.
            return NumberPrefix + InternalNumber;
        }

        /// <summary>
        /// To string in trace
        /// </summary>
        /// <returns>String in trace</returns>
        public string ToTraceIdentifier()
        {
            // Example output: "PlugIn::CustomPBX(<guid>):". The trailing colon lets the message
            // text follow directly.
            return $"PlugIn::{Source}({Identifier}):";
        }

        /// <summary>
        /// To string in trace
        /// </summary>
        /// <returns>String in trace</returns>
        public override string ToString()
        {
            return $"Type: {Type}, Source: {Source}, NumberPrefix: {NumberPrefix}, Identifier: {Identifier}";
        }
    }
}
