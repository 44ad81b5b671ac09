using System;
using System.Xml.Serialization;

namespace PlugInInterface.Enums
{
    /// <summary>
    /// Post processing cause
    /// </summary>
    [Serializable]
    public enum PostProcessingCause
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [XmlEnum("0")]
        Unknown,
        /// <summary>
        /// None
        /// </summary>
        [XmlEnum("1")]
        None,
        /// <summary>
        /// Manual
        /// </summary>
        [XmlEnum("2")]
        Manual,
        /// <summary>
        /// Call routing
        /// </summary>
        [XmlEnum("3")]
        CallRouting,
        /// <summary>
        /// Outgoing call
        /// </summary>
        [XmlEnum("4")]
        Outgoing,
        /// <summary>
        /// Auto log-off
        /// </summary>
        [XmlEnum("5")]
        AutoLogOff,
        /// <summary>
        /// Paused
        /// </summary>
        [XmlEnum("6")]
        Paused,
        /// <summary>
        /// In call
        /// </summary>
        [XmlEnum("7")]
        InCall,
        /// <summary>
        /// Pickup started
        /// </summary>
        [XmlEnum("8")]
        PickupStarted,
        /// <summary>
        /// Pickup finished
        /// </summary>
        [XmlEnum("9")]
        PickupFinished,
        /// <summary>
        /// Raiting started
        /// </summary>
        [XmlEnum("10")]
        RatingStarted,
        /// <summary>
        /// Rating finished
        /// </summary>
        [XmlEnum("11")]
        RatingFinished,
        /// <summary>
        /// Custom
        /// </summary>
        [XmlEnum("12")]
        Custom,
        /// <summary>
        /// Failure
        /// </summary>
        [XmlEnum("13")]
        Failure,
        /// <summary>
        /// Persistent
        /// </summary>
        [XmlEnum("14")]
        Persistent
    }
}
