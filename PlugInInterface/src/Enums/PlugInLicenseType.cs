using System;
using System.Xml.Serialization;

namespace PlugInInterface.Enums
{
    /// <summary>
    /// PlugInScriptView type
    /// </summary>
    [Flags]
    [Serializable]
    public enum PlugInLicenseType
    {
        /// <summary>
        /// None
        /// </summary>
        [XmlEnum("0")]
        None = 0,
        /// <summary>
        /// Per user license PlugIn
        /// </summary>
        [XmlEnum("1")]
        PerUser = 1,
        /// <summary>
        /// Per unique user license PlugIn
        /// </summary>
        [XmlEnum("2")]
        PerUniqueUser = 2,
        /// <summary>
        /// Per group license PlugIn
        /// </summary>
        [XmlEnum("4")]
        PerGroup = 4,
        /// <summary>
        /// Per unique group license PlugIn
        /// </summary>
        [XmlEnum("8")]
        PerUniqueGroup = 8,
    }
}
