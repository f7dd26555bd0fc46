/*
 * Reply to an activation request, with only the base response fields.
 */
using System.Runtime.Serialization;

namespace ENPMessagingContract
{
    [DataContract]
    public class ENPActivationResponse : ENPResponse
    {
    }
}
