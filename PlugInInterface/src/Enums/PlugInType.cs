using System;
using System.Xml.Serialization;

namespace PlugInInterface.Enums
{
    /// <summary>
    /// PlugIn type
    /// </summary>
    [Serializable]
    public enum PlugInType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [XmlEnum("0")]
        Unknown,
        /// <summary>
        /// Undefined
        /// </summary>
        [XmlEnum("1")]
        Undefined,
        /// <summary>
        /// Default
        /// </summary>
        [XmlEnum("2")]
        Default,
        /// <summary>
        /// PBX plugin
        /// </summary>
        [XmlEnum("3")]
        Pbx,
        /// <summary>
        /// Status plugin
        /// </summary>
        [XmlEnum("4")]
        Status,
    }
}
