using System;
using System.Xml.Serialization;

namespace PlugInInterface.Enums
{
    /// <summary>
    /// The UI event type
    /// </summary>
    [Serializable]
    public enum EventType
    {
        /// <summary>
        /// The unknown type
        /// </summary>
        [XmlEnum("0")]
        Unknown,
        /// <summary>
        /// A user event
        /// </summary>
        [XmlEnum("1")]
        User,
        /// <summary>
        /// A queue event
        /// </summary>
        [XmlEnum("2")]
        Queue
    }
}
