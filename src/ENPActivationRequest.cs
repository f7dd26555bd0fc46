using System.Runtime.Serialization;

// ReSharper disable CheckNamespace

// ReSharper disable once CheckNamespace
namespace ENPMessagingContract
{ [DataContract]
    public class ENPActivationRequest : ENPRequest
    {
        /// <summary>
        /// Marked required, so the data contract serializer rejects a message that lacks this
        /// member.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string UPN { get; set; }
    }
}
