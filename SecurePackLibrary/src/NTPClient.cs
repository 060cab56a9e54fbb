using System;
using System.Net;
using System.Net.Sockets;

namespace SecurePackLibrary
{
    /// <summary>
    /// Simple Network Time Protocol client (RFC 4330): one request over UDP, the server's
    /// transmit time as the answer.
    /// </summary>
    public static class NTPClient
    {
        /// <summary>
        /// Servers offered in the settings; any other host can be typed in.
        /// </summary>
        public static string[] HostsList = new string[] { "tik.cesnet.cz", "tak.cesnet.cz", "pool.ntp.org" };

        const int ntpPort = 123;
        const int timeoutMs = 5000;
        static readonly DateTime ntpEpoch = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Asks host ("name" or "name:port") for the time. Returns false, with the local clock (UTC)
        /// as the time, when the host can't be reached or gives no valid answer within the timeout.
        /// </summary>
        public static bool GetDateTimeUTC(out DateTime dateTimeUTC, string host)
        {
            dateTimeUTC = DateTime.UtcNow;
            if (string.IsNullOrEmpty(host))
                return false;
            try
            {
                string hostName = host.Trim();
                int port = ntpPort;
                int colon = hostName.LastIndexOf(':');
                if (colon > 0 && hostName.IndexOf(':') == colon)
                {
                    if (!int.TryParse(hostName.Substring(colon + 1), out port))
                        return false;
                    hostName = hostName.Substring(0, colon);
                }

                byte[] message = new byte[48];
                // LI 0, version 3, mode 3 (client)
                message[0] = 0x1B;

                using (UdpClient client = new UdpClient())
                {
                    client.Client.ReceiveTimeout = timeoutMs;
                    client.Connect(hostName, port);
                    client.Send(message, message.Length);
                    IPEndPoint remote = null;
                    byte[] reply = client.Receive(ref remote);

                    // Mode 4 (server), stratum 1-15, a transmit time set
                    if (reply.Length < 48 || (reply[0] & 0x07) != 4 || reply[1] == 0 || reply[1] > 15)
                        return false;
                    ulong seconds = ReadUInt32(reply, 40);
                    ulong fraction = ReadUInt32(reply, 44);
                    if (seconds == 0)
                        return false;
                    dateTimeUTC = ntpEpoch.AddTicks((long)(seconds * TimeSpan.TicksPerSecond + (fraction * TimeSpan.TicksPerSecond >> 32)));
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        static ulong ReadUInt32(byte[] buffer, int offset)
        {
            return (ulong)buffer[offset] << 24 | (ulong)buffer[offset + 1] << 16 | (ulong)buffer[offset + 2] << 8 | buffer[offset + 3];
        }
    }
}
