/*
 * Reply to an updates request; adds nothing to the base response.
 */
using System.Runtime.Serialization;

namespace ENPMessagingContract
{
    [DataContract]
    public class ENPUpdatesResponse : ENPResponse
    {
    }
}
