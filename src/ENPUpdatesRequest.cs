/*
 * Asks for updates to one licence, adding its ID and latest known week number to the base request.
 */
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace ENPMessagingContract
{
    [DataContract]

    public class ENPUpdatesRequest : ENPRequest
    {
        [DataMember]
        public int LicenceId { get; set; }

        [DataMember]
        public int LatestWeekNo { get; set; }
    }
}
