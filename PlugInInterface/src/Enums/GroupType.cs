using System;
using System.Xml.Serialization;

namespace PlugInInterface.Enums
{
    /// <summary>
    /// Users group type
    /// </summary>
    [Serializable]
    public enum GroupType
    {
        /// <summary>
        /// Normal
        /// </summary>
        [XmlEnum("0")]
        Normal,
        /// <summary>
        /// Logged off
        /// </summary>
        [XmlEnum("1")]
        LoggedOff,
        /// <summary>
        /// Sorted
        /// </summary>
        [XmlEnum("2")]
        Sorted,
        /// <summary>
        /// Sorted global
        /// </summary>
        [XmlEnum("3")]
        SortedGlobal,
        /// <summary>
        /// Logon control
        /// </summary>
        [XmlEnum("4")]
        LogonControl,
        /// <summary>
        /// Supervisor
        /// </summary>
        [XmlEnum("5")]
        Supervisor,
        /// <summary>
        /// View only
        /// </summary>
        [XmlEnum("6")]
        ViewOnly,
        /// <summary>
        /// Special
        /// </summary>
        [XmlEnum("7")]
        Special
    }
}
