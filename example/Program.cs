using System;
using System.IO;
using System.Xml.Serialization;
using ENPMessagingContract;

// Builds a request as a vessel does, writes it into the stream that IENPRequestService.SubmitRequest
// takes, and reads it back through ENPRequest as the server does.
ENPRequest request = null;
if (args.Length == 5 && args[0] == "activation")
    request = new ENPActivationRequest { UPN = args[4] };
else if (args.Length == 6 && args[0] == "updates")
    request = new ENPUpdatesRequest { LicenceId = int.Parse(args[4]), LatestWeekNo = int.Parse(args[5]) };
else if (args.Length == 4 && args[0] == "settings")
    request = new ENPConfigurationSettingsRequest();

if (request == null)
{
    Console.Error.WriteLine("usage: activation|updates|settings <username> <passwordHash> <machineId> [<upn> | <licenceId> <latestWeekNo>]");
    return 1;
}

request.Username = args[1];
request.PasswordHash = args[2];
request.MachineId = args[3];
request.RequestDateTime = DateTime.UtcNow;

var serializer = new XmlSerializer(typeof(ENPRequest));
var stream = new MemoryStream();
serializer.Serialize(stream, request);
stream.Position = 0;
Console.WriteLine(new StreamReader(stream).ReadToEnd());

stream.Position = 0;
Console.WriteLine("read back as " + serializer.Deserialize(stream).GetType().Name);
return 0;
