using System;
using System.Xml.Serialization;

namespace PlugInInterface.Enums
{
    /// <summary>
    /// Mobile extension state
    /// </summary>
    [Serializable]
    public enum MobileExtensionState
    {
        /// <summary>
        /// Not initialized
        /// </summary>
        [XmlEnum("0")]
        NotInitialized,
        /// <summary>
        /// Disabled
        /// </summary>
        [XmlEnum("1")]
        Disabled,
        /// <summary>
        /// Enabled
        /// </summary>
        [XmlEnum("2")]
        Enabled
    }
}
