using System.Text;
using OCRNET;
using Xunit;

namespace SecurePack.Tests
{
  public class OCRProxyTests
  {
    static byte[] RunJob(StandIn server, out int error)
    {
      // Reset and AddServer are called on the type, so the server list is shared by the process;
      // resetting first keeps an earlier test's port out of it.
      OCRProxy.Reset();
      OCRProxy.AddServer("http://127.0.0.1:" + server.Port + "/OCRDispatcher");
      var proxy = new OCRProxy();
      var sent = proxy.Send(Encoding.ASCII.GetBytes("page 1"));
      Assert.NotNull(sent);
      var job = proxy.Receive(true);
      // Receive with true returns the very job object that Send returned.
      Assert.Same(sent, job);
      error = job.LastError;
      return job.Result;
    }

    [Fact]
    public void JobGoesToTheServerAndBack()
    {
      using (var server = new StandIn("OCRServer.exe"))
      {
        Assert.Equal("page 1", Encoding.ASCII.GetString(RunJob(server, out int error)));
        Assert.Equal(0, error);
      }
    }

    [Fact]
    public void JobTurnedAwayAsBusyIsResent()
    {
      using (var server = new StandIn("OCRServer.exe", "1", "2"))
      {
        Assert.Equal("page 1", Encoding.ASCII.GetString(RunJob(server, out int error)));
        Assert.Equal(0, error);
      }
    }
  }
}
