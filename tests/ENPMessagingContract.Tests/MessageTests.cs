/*
 * Checks that the request and response messages survive serialization unchanged. Sample messages
 * of each kind are built with every member set, then sent through XmlSerializer typed as the base
 * class and through DataContractSerializer. Each result is compared with the original property by
 * property using reflection. ReadWithout removes chosen elements before reading back, which shows
 * which members the data contracts require and which fall back to defaults. A last test reads the
 * service contract and checks its single operation.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace ENPMessagingContract.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// A fixed value, unlike DateTime.UtcNow, keeps the expected messages the same on every
        /// run.
        /// </summary>
        static readonly DateTime When = new DateTime(2026, 12, 13, 10, 30, 0, DateTimeKind.Utc);

        static ENPRequest Request(string kind)
        {
            // Any kind other than "activation" or "updates" builds a settings request, so the
            // "settings" cases reach the last branch.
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
            response.Message = "expired";
            response.ErrorCode = 7;
            // With expires false the nullable date stays null, so the settings case also
            // round-trips an absent expiry date.
            response.LicenceExpiryDate = expires ? When : (DateTime?)null;
            return response;
        }

        static void AssertSameMembers(object expected, object actual)
        {
            // Checking the runtime type first shows that the derived kind came back, not just its
            // base.
            Assert.Equal(expected.GetType(), actual.GetType());
            // Values are compared with Equals, which suits the strings, numbers, enums and dates
            // these messages carry.
            foreach (var property in expected.GetType().GetProperties())
                Assert.Equal(property.GetValue(expected), property.GetValue(actual));
        }

        static object XmlRoundTrip(Type baseType, object message)
        {
            // The serializer is built for the base type, the way the server reads a request, so
            // the derived type must be recovered from the XML itself.
            var serializer = new XmlSerializer(baseType);
            var stream = new MemoryStream();
            serializer.Serialize(stream, message);
            // Without rewinding, Deserialize would start at the end of the written data.
            stream.Position = 0;
            return serializer.Deserialize(stream);
        }

        // Writes the message with DataContractSerializer, drops the named elements and reads it back.
        static object ReadWithout(object message, params string[] names)
        {
            // The serializer is built for the concrete runtime type, so the base type plays no
            // part on this path.
            var serializer = new DataContractSerializer(message.GetType());
            var stream = new MemoryStream();
            serializer.WriteObject(stream, message);
            stream.Position = 0;
            var xml = XDocument.Load(stream);
            // Only direct children of the root are matched, by local name; with no names nothing
            // is removed and this is a plain round trip.
            xml.Root.Elements().Where(e => names.Contains(e.Name.LocalName)).Remove();
            // A new stream keeps the shorter edited document from landing on top of the old bytes.
            stream = new MemoryStream();
            xml.Save(stream);
            stream.Position = 0;
            return serializer.ReadObject(stream);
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

        [Theory]
        [InlineData("activation")]
        [InlineData("updates")]
        [InlineData("settings")]
        public void DataContractsRoundTripEachKind(string kind)
        {
            object request = Request(kind), response = Response(kind, true);
            AssertSameMembers(request, ReadWithout(request));
            AssertSameMembers(response, ReadWithout(response));
        }

        [Theory]
        [InlineData("updates", "Username")]
        [InlineData("activation", "UPN")]
        public void DataContractsRejectAMissingRequiredMember(string kind, string member)
        {
            // Removing Username from an updates request or UPN from an activation request is
            // expected to make ReadObject throw.
            Assert.Throws<SerializationException>(() => ReadWithout(Request(kind), member));
        }

        [Fact]
        public void DataContractsDefaultAbsentOptionalMembers()
        {
            // With these four elements gone, reading still succeeds and each member takes its
            // type's default: DateTime.MinValue, 0 and null.
            var request = (ENPRequest)ReadWithout(Request("updates"), "RequestDateTime", "Sequence", "Version", "Language");
            Assert.Equal(DateTime.MinValue, request.RequestDateTime);
            Assert.Equal(0, request.Sequence);
            Assert.Null(request.Version);
            Assert.Null(request.Language);

            var response = (ENPResponse)ReadWithout(Response("updates", true), "Message", "ErrorCode", "LicenceExpiryDate");
            Assert.Null(response.Message);
            Assert.Equal(0, response.ErrorCode);
            Assert.Null(response.LicenceExpiryDate);
        }

        [Fact]
        public void ServiceContractTakesAStreamAndReturnsAMemoryStream()
        {
            // The description comes from the interface's attributes; messages[0] is the request,
            // with its single Stream part, and messages[1] is the reply.
            var contract = ContractDescription.GetContract(typeof(IENPRequestService));
            Assert.Equal("https://requests.example/", contract.Namespace);
            var operation = Assert.Single(contract.Operations);
            Assert.Equal("SubmitRequest", operation.Name);
            Assert.Equal(typeof(Stream), Assert.Single(operation.Messages[0].Body.Parts).Type);
            Assert.Equal(typeof(MemoryStream), operation.Messages[1].Body.ReturnValue.Type);
        }
    }
}
