using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace
namespace ENPMessagingContract
{
    /// <summary>
    /// Abstract class that defines data transfer
    /// object used by any data interchange between
    /// Vessel and Server, carrying with it all the
    /// required validation data.
    /// </summary>
    [XmlInclude(typeof(ENPActivationRequest))]
    [XmlInclude(typeof(ENPUpdatesRequest))]
    [XmlInclude(typeof(ENPConfigurationSettingsRequest))]
    [DataContract]

    public abstract class ENPRequest
    {
        /// <summary>
        /// These three members are required, so a request without credentials or machine identity
        /// fails to deserialize.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Username { get; set; }

        [DataMember(IsRequired = true)]
        public string PasswordHash { get; set; }

        [DataMember(IsRequired = true)]
        public string MachineId { get; set; }

        /// <summary>
        /// Optional members take their default when absent: a minimum DateTime, zero, or null.
        /// </summary>
        [DataMember]
        public DateTime RequestDateTime { get; set; }

        [DataMember]
        public int Sequence { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string Language { get; set; }
    }
}
