// Stand-in for the servers that can't be reached here, on 127.0.0.1 only:
// - an RFC 3161 time-stamp authority (any HTTP POST; BouncyCastle signs real time-stamp tokens with the key
//   of --pfx, or with a TSA certificate under a self-made CA made at first start in <data>/tsa/);
// - an SNTP/NTP server (UDP) answering with this machine's clock;
// - the HTTP locations the program downloads from (CRL distribution points, trusted lists, update info):
//   GET /path serves <data>/path, and as a plain-HTTP proxy GET http://host/path serves <data>/host/path.
// Usage: StandInServer [http port] [--ntp port] [--data folder] [--pfx file] [--pfx-password pw]
//                      [--user name --password pw]   (basic auth for the TSA)
// Defaults: http port 8080, ntp port 123 (0 picks a free one), data folder <exe folder>/data.
// Prints one line when listening and runs until killed; errors go to stderr.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Org.BouncyCastle.Asn1.Cmp;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace StandInServer
{
    /// <summary>
    /// Main reads the arguments and makes the data folder a full path before anything uses it. It
    /// then loads the PFX given with --pfx, or one made on first start, and accepts loopback HTTP
    /// connections forever. Each connection goes to a thread-pool worker running Serve, while a
    /// background thread answers NTP queries. The workers share static state: port is overwritten
    /// with the port actually bound, so proxy requests naming this server's own port map to the
    /// data root, and auth holds the expected Authorization value. tsa is locked around each token,
    /// and serial is advanced with Interlocked for both certificate and token serial numbers.
    /// </summary>
    static class Program
    {
        static int port = 8080;
        static string data, auth;
        static TimeStampTokenGenerator tsa;
        static long serial = DateTime.UtcNow.Ticks;

        static void Main(string[] args)
        {
            int ntpPort = 123;
            string pfx = null, pfxPassword = "", user = null, password = null;
            data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            for (int i = 0; i < args.Length; i++)
                switch (args[i])
                {
                    case "--ntp": ntpPort = int.Parse(args[++i]); break;
                    case "--data": data = args[++i]; break;
                    case "--pfx": pfx = args[++i]; break;
                    case "--pfx-password": pfxPassword = args[++i]; break;
                    case "--user": user = args[++i]; break;
                    case "--password": password = args[++i]; break;
                    default: port = int.Parse(args[i]); break;
                }
            data = Path.GetFullPath(data);
            if (user != null)
                auth = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            tsa = LoadTsa(pfx ?? MakeTsa(), pfxPassword);

            var http = new TcpListener(IPAddress.Loopback, port);
            http.Start();
            port = ((IPEndPoint)http.LocalEndpoint).Port;
            // Several stand-ins may share the NTP port; whichever gets a query answers it with the same clock.
            var ntp = new UdpClient();
            ntp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            ntp.Client.Bind(new IPEndPoint(IPAddress.Loopback, ntpPort));
            new Thread(() => Ntp(ntp)) { IsBackground = true }.Start();
            Console.WriteLine("StandInServer listening http://127.0.0.1:" + port + " ntp " + ((IPEndPoint)ntp.Client.LocalEndPoint).Port + " data " + data);
            while (true)
            {
                TcpClient client = http.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        /// <summary>Makes a CA and a TSA certificate under it in data/tsa/ unless they are there: tsa.pfx (no password), ca.cer, tsa.cer.</summary>
        static string MakeTsa()
        {
            string dir = Path.Combine(data, "tsa"), file = Path.Combine(dir, "tsa.pfx");
            if (File.Exists(file))
                return file;
            Directory.CreateDirectory(dir);
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair caKey = keys.GenerateKeyPair(), tsaKey = keys.GenerateKeyPair();
            var caName = new X509Name("CN=StandIn TSA CA,O=StandInServer");
            X509Certificate ca = MakeCert(caName, caKey.Public, null, caName, caKey);
            X509Certificate cert = MakeCert(new X509Name("CN=StandIn TSA,O=StandInServer"), tsaKey.Public, ca, caName, caKey);
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("tsa", new AsymmetricKeyEntry(tsaKey.Private), new[] { new X509CertificateEntry(cert), new X509CertificateEntry(ca) });
            using (var s = File.Create(file))
                store.Save(s, new char[0], new SecureRandom());
            File.WriteAllBytes(Path.Combine(dir, "ca.cer"), ca.GetEncoded());
            File.WriteAllBytes(Path.Combine(dir, "tsa.cer"), cert.GetEncoded());
            return file;
        }

        static X509Certificate MakeCert(X509Name subject, AsymmetricKeyParameter key, X509Certificate ca, X509Name issuer, AsymmetricCipherKeyPair issuerKey)
        {
            var g = new X509V3CertificateGenerator();
            g.SetSerialNumber(BigInteger.ValueOf(Interlocked.Increment(ref serial)));
            g.SetSubjectDN(subject);
            g.SetIssuerDN(issuer);
            g.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            g.SetNotAfter(DateTime.UtcNow.AddYears(10));
            g.SetPublicKey(key);
            g.AddExtension(X509Extensions.SubjectKeyIdentifier, false, X509ExtensionUtilities.CreateSubjectKeyIdentifier(key));
            g.AddExtension(X509Extensions.AuthorityKeyIdentifier, false, X509ExtensionUtilities.CreateAuthorityKeyIdentifier(issuerKey.Public));
            if (ca == null)
            {
                g.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
                g.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyCertSign | KeyUsage.CrlSign));
            }
            else
            {
                g.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
                g.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.id_kp_timeStamping));
            }
            return g.Generate(new Asn1SignatureFactory("SHA256WITHRSA", issuerKey.Private));
        }

        static TimeStampTokenGenerator LoadTsa(string pfx, string password)
        {
            var store = new Pkcs12StoreBuilder().Build();
            using (var s = File.OpenRead(pfx))
                store.Load(s, password.ToCharArray());
            string alias = store.Aliases.First(store.IsKeyEntry);
            List<X509Certificate> chain = store.GetCertificateChain(alias).Select(e => e.Certificate).ToList();
            var tokens = new TimeStampTokenGenerator(store.GetKey(alias).Key, chain[0], NistObjectIdentifiers.IdSha256.Id, "2.999.3161");
            tokens.SetCertificates(CollectionUtilities.CreateStore(chain));
            return tokens;
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream s = client.GetStream())
                {
                    var head = new List<byte>();
                    while (head.Count < 4 || head[head.Count - 1] != '\n' || head[head.Count - 3] != '\n')
                    {
                        int b = s.ReadByte();
                        if (b < 0)
                            return;
                        head.Add((byte)b);
                    }
                    string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] request = lines[0].Split(' ');
                    var headers = lines.Skip(1).Select(l => l.Split(new[] { ':' }, 2)).ToDictionary(h => h[0].Trim(), h => h[1].Trim(), StringComparer.OrdinalIgnoreCase);
                    string value;
                    if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                        Write(s, "100 Continue", null, null);
                    // The body length comes only from Content-Length, so a chunked body is neither
                    // decoded nor read, although an HTTP/1.1 server is required to accept chunked
                    // transfer coding.
                    var body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
                    for (int n = 0, r; n < body.Length; n += r)
                        if ((r = s.Read(body, n, body.Length - n)) == 0)
                            return;

                    if (request[0] == "POST")
                    {
                        if (auth != null && !(headers.TryGetValue("Authorization", out value) && value == auth))
                            Write(s, "401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"TSA\"", "text/plain", new byte[0]);
                        else
                            Write(s, "200 OK", "application/timestamp-reply", TimeStamp(body));
                        return;
                    }
                    string path = request[1].Split('?')[0];
                    if (path.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                    {
                        var uri = new Uri(path);
                        path = uri.IsLoopback && uri.Port == port ? uri.AbsolutePath : uri.Host + uri.AbsolutePath;
                    }
                    string file = Path.GetFullPath(Path.Combine(data, Uri.UnescapeDataString(path).TrimStart('/')));
                    // Only GET serves files; HEAD and every other method get 404, although a
                    // general-purpose HTTP/1.1 server must support HEAD as well as GET.
                    if (request[0] == "GET" && file.StartsWith(data + Path.DirectorySeparatorChar) && File.Exists(file))
                        Write(s, "200 OK", file.EndsWith(".xml") ? "text/xml" : file.EndsWith(".htm") || file.EndsWith(".html") ? "text/html" : "application/octet-stream", File.ReadAllBytes(file));
                    else
                        Write(s, "404 Not Found", "text/plain", new byte[0]);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("StandInServer: " + e);
            }
        }

        static byte[] TimeStamp(byte[] query)
        {
            lock (tsa)
            {
                // A response generator keeps its status texts, so each request gets its own.
                var responses = new TimeStampResponseGenerator(tsa, new[] { TspAlgorithms.Sha1, TspAlgorithms.Sha256, TspAlgorithms.Sha384, TspAlgorithms.Sha512 });
                TimeStampRequest request;
                try
                {
                    request = new TimeStampRequest(query);
                }
                catch (IOException)
                {
                    return responses.GenerateFailResponse(PkiStatus.Rejection, PkiFailureInfo.BadDataFormat, "malformed request").GetEncoded();
                }
                return responses.Generate(request, BigInteger.ValueOf(Interlocked.Increment(ref serial)), DateTime.UtcNow).GetEncoded();
            }
        }

        static void Write(Stream s, string status, string type, byte[] body)
        {
            string head = "HTTP/1.1 " + status + "\r\n";
            if (body != null)
                head += "Content-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n";
            byte[] bytes = Encoding.ASCII.GetBytes(head + "\r\n");
            s.Write(bytes, 0, bytes.Length);
            if (body != null)
                s.Write(body, 0, body.Length);
        }

        /// <summary>Answers SNTP client queries (mode 3) with server replies (mode 4) from this machine's clock.</summary>
        static void Ntp(UdpClient udp)
        {
            while (true)
            {
                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] q = udp.Receive(ref from);
                    DateTime received = DateTime.UtcNow;
                    if (q.Length < 48 || (q[0] & 7) != 3)
                        continue;
                    var a = new byte[48];
                    a[0] = (byte)((q[0] & 0x38) | 4); // no leap warning, the client's version, mode 4
                    a[1] = 1; // stratum 1: a local reference clock
                    a[2] = q[2]; // poll interval as asked
                    a[3] = 0xEC; // precision 2^-20 s
                    Encoding.ASCII.GetBytes("LOCL", 0, 4, a, 12);
                    NtpTime(a, 16, received); // reference
                    Array.Copy(q, 40, a, 24, 8); // originate = the client's transmit time
                    NtpTime(a, 32, received); // receive
                    NtpTime(a, 40, DateTime.UtcNow); // transmit
                    udp.Send(a, a.Length, from);
                }
                catch (SocketException e)
                {
                    Console.Error.WriteLine("StandInServer NTP: " + e.Message);
                }
            }
        }

        static void NtpTime(byte[] a, int at, DateTime t)
        {
            ulong ticks = (ulong)(t - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks;
            ulong v = ticks / TimeSpan.TicksPerSecond << 32 | (ticks % TimeSpan.TicksPerSecond << 32) / TimeSpan.TicksPerSecond;
            for (int i = 0; i < 8; i++)
                a[at + i] = (byte)(v >> (56 - 8 * i));
        }
    }
}
