// ReSharper disable once CheckNamespace
namespace ENPMessagingContract
{
    /// <summary>
    /// Adds nothing to the base request; the shared credentials and identity are all it sends.
    /// </summary>
    public class ENPConfigurationSettingsRequest : ENPRequest
    {
    }
}
