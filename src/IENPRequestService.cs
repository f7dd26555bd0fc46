/*
 * Declares one WCF operation that takes a raw request stream and returns its reply as an in-memory
 * stream.
 */
using System.IO;
using System.ServiceModel;

// ReSharper disable once CheckNamespace
namespace ENPMessagingContract
{

    [ServiceContract(Namespace = "https://requests.example/")]

    public interface IENPRequestService
    {
        [OperationContract]
        MemoryStream SubmitRequest(Stream request);
    }
}
