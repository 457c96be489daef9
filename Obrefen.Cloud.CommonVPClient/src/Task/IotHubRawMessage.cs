using System;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Holds a received message with its timestamps; the ulong values are written out as received.
    /// </summary>
    public class IotHubRawMessage
    {
        public string Payload { get; set; }
        public DateTime Received { get; set; }
        public ulong ServerTimestamp { get; set; }
        public ulong ClientTimestamp { get; set; }
        public ulong Expiration { get; set; }

        public override string ToString()
        {
            return $"[received={this.Received}][servertimestamp={this.ServerTimestamp}][clienttimestamp={this.ClientTimestamp}][expriation={this.Expiration}]";
        }
    }
}
