using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Lifetime;

namespace OCRNET
{
  /// <summary>
  /// The remote contract served by each server over .NET Remoting.
  /// </summary>
  public interface IOCRDispatcher
  {
    ServerStatus GetStatus();
    byte[] ProcessJob(Priority priority, byte[] data);
  }

  public enum Priority { Low, Medium, High };

  [Serializable]
  public struct ServerStatus
  {
    /// <summary>
    /// TotalPool is the server's recognition capacity, and a value of 0 means it can accept no
    /// work.
    /// </summary>
    public int TotalPool, TotalBusy;
    public int[] QueueLength;
  };
}
