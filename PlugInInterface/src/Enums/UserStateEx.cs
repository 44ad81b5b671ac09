using System;
using System.Xml.Serialization;

namespace PlugInInterface.Enums
{
    /// <summary>
    /// Extended user state
    /// </summary>
    [Serializable]
    public enum UserStateEx
    {
        /// <summary>
        /// Unavailable
        /// </summary>
        [XmlEnum("0")]
        UserStateUnavailable,
        /// <summary>
        /// Logged off
        /// </summary>
        [XmlEnum("1")]
        UserStateLoggedOff,
        /// <summary>
        /// Logged on
        /// </summary>
        [XmlEnum("2")]
        UserStateLoggedOn,
        /// <summary>
        /// Speaking external
        /// </summary>
        [XmlEnum("3")]
        UserStateSpeakingExternal,
        /// <summary>
        /// Alerting
        /// </summary>
        [XmlEnum("4")]
        UserStateAlerting,
        /// <summary>
        /// Speaking internal
        /// </summary>
        [XmlEnum("5")]
        UserStateSpeakingInternal,
        /// <summary>
        /// Away
        /// </summary>
        [XmlEnum("6")]
        UserStateAway,
        /// <summary>
        /// Do not disturb
        /// </summary>
        [XmlEnum("7")]
        UserStateDoNotDisturb,
        /// <summary>
        /// Transferring
        /// </summary>
        [XmlEnum("8")]
        UserStateTransferring,
        /// <summary>
        /// Presenting
        /// </summary>
        [XmlEnum("9")]
        UserStatePresenting,
        /// <summary>
        /// Busy
        /// </summary>
        [XmlEnum("10")]
        UserStateBusy,
        /// <summary>
        /// External unavailable
        /// </summary>
        [XmlEnum("11")]
        UserStateExternalUnavailable,
        /// <summary>
        /// External offline
        /// </summary>
        [XmlEnum("12")]
        UserStateExternalOffline,
        /// <summary>
        /// External available
        /// </summary>
        [XmlEnum("13")]
        UserStateExternalAvailable,
        /// <summary>
        /// External speaking
        /// </summary>
        [XmlEnum("14")]
        UserStateExternalSpeaking,
        /// <summary>
        /// External presenting
        /// </summary>
        [XmlEnum("15")]
        UserStateExternalPresenting,
        /// <summary>
        /// External busy
        /// </summary>
        [XmlEnum("16")]
        UserStateExternalBusy,
        /// <summary>
        /// External away
        /// </summary>
        [XmlEnum("17")]
        UserStateExternalAway,
        /// <summary>
        /// External do not disturb
        /// </summary>
        [XmlEnum("18")]
        UserStateExternalDoNotDisturb
    }
}
