using System;
using System.IO;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using Xunit;

namespace ENPMessagingContract.Tests
{
    public class MessageTests
    {
        static readonly DateTime When = new DateTime(2026, 12, 13, 10, 30, 0, DateTimeKind.Utc);

        static ENPRequest Request(string kind)
        {
            ENPRequest request = kind == "activation" ? new ENPActivationRequest { UPN = "UPN-7" }
                : kind == "updates" ? new ENPUpdatesRequest { LicenceId = 42, LatestWeekNo = 49 }
                : (ENPRequest)new ENPConfigurationSettingsRequest();
            request.Username = "master";
            request.PasswordHash = "5f4dcc3b";
            request.MachineId = "M-01";
            request.RequestDateTime = When;
            request.Sequence = 3;
            request.Version = "2.1";
            request.Language = "en";
            return request;
        }

        static ENPResponse Response(string kind, bool expires)
        {
            ENPResponse response = kind == "activation" ? new ENPActivationResponse()
                : kind == "updates" ? new ENPUpdatesResponse()
                : (ENPResponse)new ENPConfigurationSettingsResponse();
            response.LicenceId = 42;
            response.LicenceType = ENPEnums.LicenceType.Trial;
            response.System = ENPEnums.SystemType.Failure;
            response.ProcessResult = ENPEnums.ProcessResult.Failure;
            response.WeekNo = 50;
            response.LicenceExpiryDate = expires ? When : (DateTime?)null;
            return response;
        }

        static void AssertSameMembers(object expected, object actual)
        {
            Assert.Equal(expected.GetType(), actual.GetType());
            foreach (var property in expected.GetType().GetProperties())
                Assert.Equal(property.GetValue(expected), property.GetValue(actual));
        }

        static object XmlRoundTrip(Type baseType, object message)
        {
            var serializer = new XmlSerializer(baseType);
            var stream = new MemoryStream();
            serializer.Serialize(stream, message);
            stream.Position = 0;
            return serializer.Deserialize(stream);
        }

        [Theory]
        [InlineData("activation")]
        [InlineData("updates")]
        [InlineData("settings")]
        public void RequestsRoundTripThroughTheBase(string kind)
        {
            var request = Request(kind);
            AssertSameMembers(request, XmlRoundTrip(typeof(ENPRequest), request));
        }

        [Theory]
        [InlineData("activation", true)]
        [InlineData("updates", true)]
        [InlineData("settings", false)]
        public void ResponsesRoundTripThroughTheBase(string kind, bool expires)
        {
            var response = Response(kind, expires);
            AssertSameMembers(response, XmlRoundTrip(typeof(ENPResponse), response));
        }

        [Fact]
        public void ServiceContractTakesAStreamAndReturnsAMemoryStream()
        {
            var contract = ContractDescription.GetContract(typeof(IENPRequestService));
            Assert.Equal("https://requests.example/", contract.Namespace);
            var operation = Assert.Single(contract.Operations);
            Assert.Equal("SubmitRequest", operation.Name);
            Assert.Equal(typeof(Stream), Assert.Single(operation.Messages[0].Body.Parts).Type);
            Assert.Equal(typeof(MemoryStream), operation.Messages[1].Body.ReturnValue.Type);
        }
    }
}
