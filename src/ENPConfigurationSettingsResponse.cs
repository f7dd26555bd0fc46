using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace ENPMessagingContract
{
    /// <summary>
    /// Carries only the shared response fields; it declares no members of its own.
    /// </summary>
    [DataContract]
    public class ENPConfigurationSettingsResponse  : ENPResponse
    {
    }
}
