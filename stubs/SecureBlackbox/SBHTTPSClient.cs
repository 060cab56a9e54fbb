// Stand-in for SecureBlackbox (not available here): the HTTP(S) client the time-stamp client
// posts through, handed on to .NET's HttpWebRequest (HTTP proxy or proxy tunnel, basic
// authentication, server certificate check and client certificate through the events).
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using SBHTTPSCommon;
using SBSimpleSSL;
using SBUtils;
using SBX509;

namespace SBHTTPSClient
{
    public class TElHTTPSClient
    {
        /// <summary>
        /// Asked whether to accept the server's certificate; Validate comes in as the .NET
        /// chain check's answer.
        /// </summary>
        public event SBSSLCommon.TSBCertificateValidateEvent OnCertificateValidate;

        /// <summary>
        /// Asked for the client certificate of an https request.
        /// </summary>
        public event SBSSLClient.TSBCertificateNeededExEvent OnCertificateNeededEx;

        public SBHTTPCommon.TElHTTPRequestParams RequestParameters { get; } = new SBHTTPCommon.TElHTTPRequestParams();

        public bool UseWebTunneling { get; set; }
        public string WebTunnelAddress { get; set; }
        public int WebTunnelPort { get; set; }
        public string WebTunnelUserId { get; set; }
        public string WebTunnelPassword { get; set; }
        public int WebTunnelAuthentication { get; set; }

        public bool UseHTTPProxy { get; set; }
        public string HTTPProxyHost { get; set; }
        public int HTTPProxyPort { get; set; }
        public string HTTPProxyUsername { get; set; }
        public string HTTPProxyPassword { get; set; }

        /// <summary>
        /// Posts the body and returns the reply's body, or null when the server answers with an
        /// HTTP error. A URL that can't be used throws EConvertError; a failed connection a
        /// SocketException; a failed TLS handshake EElSimpleSSLClientError; a connection closed
        /// early EElHTTPSConnectionShutdownError.
        /// </summary>
        internal byte[] Post(string url, string contentType, byte[] body)
        {
            HttpWebRequest request;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            }
            catch (Exception ex) when (ex is UriFormatException || ex is NotSupportedException || ex is InvalidCastException)
            {
                throw new EConvertError("Invalid URL " + url, ex);
            }
            request.Method = "POST";
            request.ContentType = contentType;
            request.Proxy = GetProxy(request.RequestUri);
            if (!string.IsNullOrEmpty(RequestParameters.Username))
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(
                    Encoding.UTF8.GetBytes(RequestParameters.Username + ":" + RequestParameters.Password));
            if (request.RequestUri.Scheme == Uri.UriSchemeHttps)
            {
                if (OnCertificateNeededEx != null)
                {
                    TElX509Certificate certificate = null;
                    OnCertificateNeededEx(this, ref certificate);
                    // A certificate whose PFX did not load is no certificate.
                    if (certificate != null && certificate.Certificate != null)
                        request.ClientCertificates.Add(certificate.ToX509Certificate2());
                }
                request.ServerCertificateValidationCallback = ValidateServerCertificate;
            }
            try
            {
                using (Stream requestStream = request.GetRequestStream())
                    requestStream.Write(body, 0, body.Length);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (MemoryStream reply = new MemoryStream())
                {
                    responseStream.CopyTo(reply);
                    return reply.ToArray();
                }
            }
            catch (WebException ex)
            {
                switch (ex.Status)
                {
                    case WebExceptionStatus.ProtocolError:
                        return null;
                    case WebExceptionStatus.NameResolutionFailure:
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        throw new SocketException((int)SocketError.HostNotFound);
                    case WebExceptionStatus.ConnectFailure:
                        throw ex.InnerException as SocketException ?? new SocketException((int)SocketError.ConnectionRefused);
                    case WebExceptionStatus.Timeout:
                        throw new SocketException((int)SocketError.TimedOut);
                    case WebExceptionStatus.TrustFailure:
                    case WebExceptionStatus.SecureChannelFailure:
                        throw new EElSimpleSSLClientError(ex.Message, ex);
                    case WebExceptionStatus.ConnectionClosed:
                    case WebExceptionStatus.ReceiveFailure:
                    case WebExceptionStatus.SendFailure:
                    case WebExceptionStatus.KeepAliveFailure:
                        throw new EElHTTPSConnectionShutdownError(ex.Message, ex);
                    default:
                        throw;
                }
            }
        }

        /// <summary>
        /// The tunnel or HTTP proxy that is set, with its credentials; none when it is the
        /// server itself (a system proxy that bypasses the URL names the URL's own host).
        /// </summary>
        IWebProxy GetProxy(Uri uri)
        {
            string host = null, user = null, password = null;
            int port = 0;
            if (UseWebTunneling)
            {
                host = WebTunnelAddress;
                port = WebTunnelPort;
                user = WebTunnelUserId;
                password = WebTunnelPassword;
            }
            else if (UseHTTPProxy)
            {
                host = HTTPProxyHost;
                port = HTTPProxyPort;
                user = HTTPProxyUsername;
                password = HTTPProxyPassword;
            }
            if (string.IsNullOrEmpty(host) || (string.Equals(host, uri.Host, StringComparison.OrdinalIgnoreCase) && port == uri.Port))
                return null;
            WebProxy proxy = new WebProxy(host, port);
            if (!string.IsNullOrEmpty(user))
                proxy.Credentials = new NetworkCredential(user, password);
            return proxy;
        }

        bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            bool validate = errors == SslPolicyErrors.None;
            if (OnCertificateValidate != null && certificate != null)
            {
                TElX509Certificate serverCertificate = new TElX509Certificate();
                serverCertificate.LoadFromBuffer(certificate.GetRawCertData());
                OnCertificateValidate(this, serverCertificate, ref validate);
            }
            return validate;
        }
    }
}

namespace SBHTTPCommon
{
    public class TElHTTPRequestParams
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}

namespace SBHTTPSCommon
{
    /// <summary>
    /// The connection closed before the reply was read.
    /// </summary>
    public class EElHTTPSConnectionShutdownError : Exception
    {
        public EElHTTPSConnectionShutdownError(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

namespace SBSSLCommon
{
    public delegate void TSBCertificateValidateEvent(object Sender, TElX509Certificate X509Certificate, ref bool Validate);
}

namespace SBSSLClient
{
    public delegate void TSBCertificateNeededExEvent(object Sender, ref TElX509Certificate Certificate);
}

namespace SBSimpleSSL
{
    /// <summary>
    /// The TLS connection could not be made.
    /// </summary>
    public class EElSimpleSSLClientError : Exception
    {
        public EElSimpleSSLClientError(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

namespace SBHTTPConst { internal static class NamespaceMarker { } }
namespace SBHTTPSConst { internal static class NamespaceMarker { } }
