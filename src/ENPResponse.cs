/*
 * Defines the abstract base of every reply, holding licence, vessel and licensee details along
 * with the outcome of processing. The XmlInclude attributes let XmlSerializer read and write the
 * three concrete response types through this base type, while DataContract and DataMember mark the
 * members for data-contract serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace
namespace ENPMessagingContract
{
    [XmlInclude(typeof(ENPActivationResponse))]
    [XmlInclude(typeof(ENPUpdatesResponse))] 
    [XmlInclude(typeof(ENPConfigurationSettingsResponse))]
    [DataContract]

    public abstract class ENPResponse
    {
        [DataMember]
        public int LicenceId { get; set; }

        [DataMember]
        public string VesselName { get; set; }

        [DataMember]
        public string VesselIMO { get; set; }
          
        [DataMember]
        public string Username { get; set; }
       
        [DataMember]
        public string MachineId { get; set; }

        /// <summary>
        /// An unset value is None (0); Null is a separate value, -1.
        /// </summary>
        [DataMember]
        public ENPEnums.LicenceType LicenceType { get; set; }

        [DataMember]
        public DateTime ResponseDateTime { get; set; }

        /// <summary>
        /// An unset value is Master, which is 0.
        /// </summary>
        [DataMember]
        public ENPEnums.SystemType System { get; set; }

        /// <summary>
        /// Success is 1 and Failure 2, so an unset result of 0 matches neither.
        /// </summary>
        [DataMember]
        public ENPEnums.ProcessResult ProcessResult { get; set; }

        [DataMember]
        public int WeekNo { get; set; }

        [DataMember(IsRequired = false)]
        public string Message { get; set; }

        [DataMember(IsRequired = false)]
        public int ErrorCode { get; set; }

        [DataMember]
        public int Sequence { get; set; }

        /// <summary>
        /// Nullable, so a response may carry no expiry date at all, unlike ResponseDateTime, which
        /// always holds a value.
        /// </summary>
        [DataMember]
        public DateTime? LicenceExpiryDate { get; set; }

        [DataMember]
        public string LicenceeName { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string PostCode { get; set; }

        [DataMember]
        public string CountryCode { get; set; }

        [DataMember] 
        public string DigitalDistName { get; set; }
    }
}
