// Stand-in for the Gmail API message type (package Google.Apis.Gmail.v1, which is not served):
// only the member Connect sets.
namespace Google.Apis.Gmail.v1.Data
{
    public class Message
    {
        // The whole RFC 2822 message, base64url-encoded.
        public string Raw { get; set; }
    }
}
