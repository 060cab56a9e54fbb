using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Messaging;


namespace OCRNET
{
  /// <summary>
  /// Client for a shared pool of remote recognition servers. Jobs move from Pending to Completed,
  /// or to Rejected and back to Pending through the resend timer. Lock order where two are held is
  /// Completed, then Pending, then Rejected.
  /// </summary>
  public class OCRProxy
  {
    private delegate byte[] remoteProcess(Priority prio, byte[] data);
    private System.Timers.Timer Timer;
    private AsyncCallback CallbackDelegate;

    public class Job
    {
      public Priority Priority;
      public byte[] Request;
      public byte[] Result;
      public int LastError;
      public IAsyncResult AsyncResult;
      
      public IntPtr NativePtr;
      internal ServicePoint SP;
      
      public Job(byte[] req, Priority prio)
      {
        this.Request = req;
        this.Priority = prio;
      }

      /// <summary>
      /// Copies up to length bytes of Result from offset start into unmanaged memory and returns
      /// the count copied. With no result, or start at or beyond the end, it copies nothing and
      /// returns 0 or less.
      /// </summary>
      public int CopyResult(int start, IntPtr dest, int length)
      {
        if (Result == null)
          return 0;
        if (Result.Length < start + length)
          length = Result.Length - start;
        if (length > 0)
          Marshal.Copy(Result, start, dest, length);
        return length;
      }
    }

    List<Job> Completed = new List<Job>();
    List<Job> Rejected = new List<Job>();
    List<Job> Pending = new List<Job>();

    public static void Reset()
    {
      if (ConfigInstance != null)
        ConfigInstance.Reset();
    }

    public static bool AddServer(string URI)
    {
      ConfigInstance.Add(URI);
      return true;
    }

    public int LastError;
    public int NumPending;
    public Priority Priority = Priority.Medium;

    public bool Add(string ServicePointURI)
    {
      try
      {
        Servers.Add(ServicePointURI);
        return true;
      }
      catch (System.Exception Ex)
      {
        LastError = Marshal.GetHRForException(Ex);
      }
      return false;
    }

    public void RefreshStatus()
    {
      Servers.RefreshStatus();
    }

    public int TotalPool
    {
      get
      {
        return Servers.TotalPool;
      }
    }

    /// <summary>
    /// The timer is created once, on the first rejection, and from then on fires every second.
    /// </summary>
    void CheckTimer()
    {
      if (Timer == null)
      {
        Timer = new System.Timers.Timer();
        Timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
        Timer.Interval = 1000;
        Timer.Start();
      }
    }

    /// <summary>
    /// Used only by the timer. It gives up at once rather than waiting when no server is free, so
    /// one tick never blocks on a busy pool. Error 21 means no usable server.
    /// </summary>
    bool Resend(Job job)
    {
      ServicePoint SP = Servers.GetServicePoint();
      if (SP == null)
      {
        job.LastError = 21;
        return false;
      }
      if (SP.MyLoad > 0)
      {
        job.LastError = 21;
        return false;
      }
      job.SP = SP;
      try
      {
        remoteProcess dlg = new remoteProcess(SP.Remote.ProcessJob);
        // The job is listed as pending before BeginInvoke, because the callback can run before
        // BeginInvoke returns and it removes the job from Pending.
        lock (Pending)
          Pending.Add(job);
        SP.MyLoad++;
        LastError = 0;
        job.LastError = 0;
        job.AsyncResult = dlg.BeginInvoke(job.Priority, job.Request, CallbackDelegate, job);
        return true;
      }
      catch (System.Exception ex)
      {
        job.LastError = Marshal.GetHRForException(ex);
        SP.LinkState = ServicePoint.ELinkState.Offline;
        lock (Pending)
        {
          if (Pending.Remove(job))
            SP.MyLoad--;
        }
      }
      return false;
    }
    
    /// <summary>
    /// Runs on a thread-pool thread for every finished remote call. Every path moves the job out of
    /// Pending, to Completed or to Rejected, so Receive sees it exactly once.
    /// </summary>
    [OneWay]
    public void OurRemoteAsyncCallBack(IAsyncResult ar)
    {
      AsyncResult asyncResult = ar as AsyncResult;
      remoteProcess dlg = (remoteProcess) asyncResult.AsyncDelegate;
      // Retrieve the Job and the matching ServicePoint from the AsyncState
      Job job = ar.AsyncState as Job;
      // Freed before EndInvoke so that the server counts as free again whether the call worked or
      // threw.
      job.SP.MyLoad--;
      try
      {
        byte[] result = dlg.EndInvoke(ar);
        job.Result = result;
        job.LastError = 0;
        lock (Completed)
        {
          lock (Pending)
          {
            if (!Pending.Remove(job))
              return;
          }
          if (Completed.Contains(job))
            Completed.Remove(job);
          Completed.Add(job);
        }
      }
      catch(System.Exception Ex)
      {
        // A server that is shutting down is marked offline so GetServicePoint skips it, and its
        // job is still queued again.
        if (Ex.Message.StartsWith("Shutdown pending"))
          job.SP.LinkState = ServicePoint.ELinkState.Offline;

        // Re-send the job if it was rejected
        if (Ex.Message.StartsWith("Too busy") || Ex.Message.StartsWith("Shutdown pending"))
        {
          lock (Pending)
          {
            lock (Rejected)
            {
              if (Rejected.Contains(job))
                Rejected.Remove(job);
              Rejected.Add(job);
              CheckTimer();
            }
            Pending.Remove(job);
          }
          return;
        }
        // The server is marked offline here as well, so the resend goes to another server.
        if (Ex.Message.StartsWith("OCR Plugin not available")) // Timeout waiting for a free plugin
        {
          job.SP.LinkState = ServicePoint.ELinkState.Offline;
          lock (Pending)
          {
            lock (Rejected)
            {
              if (Rejected.Contains(job))
                Rejected.Remove(job);
              Rejected.Add(job);
              CheckTimer();
            }
            Pending.Remove(job);
          }
          return;
        }

        job.LastError = Marshal.GetHRForException(Ex);
        // 0x80004005 is E_FAIL. It is taken as a lost link. The job is resent only while some
        // server still reports capacity, and otherwise it completes with error 21.
        if (job.LastError == unchecked ((int) 0x80004005))
        {
          job.SP.LinkState = ServicePoint.ELinkState.Offline;
          Servers.RefreshStatus();
          if (Servers.TotalPool > 0)
          {
            job.LastError = 0;
            lock (Pending)
            {
              lock (Rejected)
              {
                if (Rejected.Contains(job))
                  Rejected.Remove(job);
                Rejected.Add(job);
                CheckTimer();
              }
              Pending.Remove(job);
            }
            return;
          }
          else
            job.LastError = 21;
        }
        lock (Completed)
        {
          lock (Pending)
          {
            if (!Pending.Remove(job))
              return;
          }
          if (Completed.Contains(job))
            Completed.Remove(job);
          Completed.Add(job);
        }
      }
    }

    /// <summary>
    /// The timer is disabled while it drains so that ticks never overlap. Draining stops at the
    /// first failed resend, and that job goes to the back of the queue for the next tick.
    /// </summary>
    void Timer_Elapsed(object sender, ElapsedEventArgs e)
    {
      Timer.Enabled = false;
      while (Rejected.Count > 0)
      {
        Job job = null;
        lock (Rejected)
        {
          if (Rejected.Count == 0)
            break;
          job = Rejected[0];
          Rejected.RemoveAt(0);
        }
        if (!Resend(job))
        {
          lock (Rejected)
          {
            if (Rejected.Contains(job))
              Rejected.Remove(job);
            Rejected.Add(job);
          }
          break;
        }
      }
      Timer.Enabled = true;
    }
    
    /// <summary>
    /// Asynchronous job submission
    /// </summary>
    /// <param name="data"></param>
    /// <returns>Job object if successful</returns>
    public Job Send(byte[] data)
    {
      Job job = null;
      while (true)
      {
        ServicePoint SP = Servers.GetServicePoint();
        if (SP == null)
        {
          LastError = 21;
          return null;
        }
        // Waits until a server has none of this proxy's calls in flight, which limits this proxy
        // to one outstanding call per server.
        while (SP.MyLoad > 0)
        {
          Thread.Sleep(100);
          SP = Servers.GetServicePoint();
          if (SP == null)
          {
            LastError = 21;
            return null;
          }
        }
        // The job is built once and kept across retries when BeginInvoke throws.
        if (job == null)
          job = new Job(data, Priority);
        if (CallbackDelegate == null)
          CallbackDelegate = new AsyncCallback(OurRemoteAsyncCallBack);
        job.SP = SP;
        try
        {
          remoteProcess dlg = new remoteProcess(SP.Remote.ProcessJob);
          // NumPending counts jobs sent but not yet handed out by Receive. It is raised under the
          // Completed lock, the same lock Receive holds when it lowers the count.
          lock (Completed)
          {
            NumPending++;
            lock (Pending)
              Pending.Add(job);
          }
          SP.MyLoad++;
          LastError = 0;
          job.LastError = 0;
          job.AsyncResult = dlg.BeginInvoke(job.Priority, data, CallbackDelegate, job);
          // This is non-zero only if the callback has already run synchronously and recorded a
          // failure.
          if (job.LastError != 0) // LastError is set by the callback
          {
            LastError = job.LastError;
            return null;
          }
          return job;
        }
        catch (System.Exception Ex)
        {
          // On a failed dispatch the server is marked offline and the loop picks another one. The
          // loop ends only when a call is dispatched or no server is left.
          LastError = Marshal.GetHRForException(Ex);
          SP.LinkState = ServicePoint.ELinkState.Offline;
          lock (Completed)
          {
            lock (Pending)
            {
              if (Pending.Remove(job))
              {
                NumPending--;
                SP.MyLoad--;
              }
            }
          }
          Servers.RefreshStatus();
        }
      }
    }

    /// <summary>
    /// Retrieves the next completed job
    /// </summary>
    /// <param name="bWait">Wait for a job to complete</param>
    /// <returns>Completed job, or null</returns>
    public Job Receive(bool bWait)
    {
      int countdown = 1000;
      while (Completed.Count == 0)
      {
        if (!bWait)
        {
          LastError = 259;
          return null;
        }
        // Nothing is in flight, so waiting could never end.
        if (NumPending == 0 && Rejected.Count == 0 && Pending.Count <= 0)
        {
          LastError = 259;
          return null;
        }
        bool offline = false;
        lock (Pending)
        {
          foreach (Job job in Pending)
          {
            if (job.SP.LinkState == ServicePoint.ELinkState.Offline)
            {
              offline = true;
              break;
            }
          }
        }
        // Gives offline servers one status refresh before their jobs are moved on.
        if (offline)
        {
          Servers.RefreshStatus();
          Thread.Sleep(100);
        }
        lock (Completed)
        {
          lock (Pending)
          {
            // Repeats until no pending job sits on an offline server, taking one such job per
            // pass. A job fails with error 21 when no capacity is left, and is requeued otherwise.
            while (offline)
            {
              offline = false;
              Job lost = null;
              foreach (Job job in Pending)
              {
                if (job.SP.LinkState == ServicePoint.ELinkState.Offline)
                {
                  offline = true;
                  lost = job;
                  break;
                }
              }
              if (lost != null)
              {
                if (Servers.TotalPool == 0)
                {
                  lost.LastError = 21;
                  if (!Completed.Contains(lost))
                    Completed.Add(lost);
                }
                else
                {
                  lock (Rejected)
                  {
                    if (Rejected.Contains(lost))
                      Rejected.Remove(lost);
                    Rejected.Add(lost);
                  }
                }
                Pending.Remove(lost);
              }
            }
          }
        }
        lock (Completed)
        {
          lock (Rejected)
          {
            foreach (Job job in Rejected)
            {
              if (job.SP != null && job.SP.LinkState == ServicePoint.ELinkState.Offline)
              {
                offline = true;
                // Dropping the link to the offline server lets the next iteration detect a further
                // offline server among the rejected jobs.
                job.SP = null;
                break;
              }
            }
            if (offline || Servers.TotalPool == 0)
              Servers.RefreshStatus();
            // With no capacity anywhere, every rejected job is failed with error 21 so the caller
            // is not left waiting on it.
            if (Servers.TotalPool == 0)
            {
              foreach (Job job in Rejected)
              {
                job.LastError = 21;
                if (!Completed.Contains(job))
                  Completed.Add(job);
              }
              Rejected.Clear();
            }
          }
        }
        if (countdown == 0)
        {
          Servers.RefreshStatus();
          if (Servers.TotalPool > 0 && Rejected.Count > 0)
            countdown = 3000;
          else
          {
            LastError = 258;
            return null;
          }
        }
        else
        {
          Thread.Sleep(100);
          countdown--;
        }
      }
      lock (Completed)
      {
        Job job = Completed[0];
        Completed.Remove(job);
        NumPending--;
        LastError = job.LastError;
        return job;
      }
    }

    ServerConfig Servers
    {
      get
      {
        return ConfigInstance;
      }
    }

    /// <summary>
    /// Shared by all proxies, so the server list and each server's MyLoad are process-wide.
    /// </summary>
    static ServerConfig ConfigInstance = new ServerConfig();

    class ServerConfig
    {
      const int Priority = 1;
      
      List<ServicePoint> Servers = new List<ServicePoint>();
      int Cursor = -1; // Last used server

      public int LastError;

      public int Count
      {
        get
        {
          return Servers.Count;
        }
      }

      public void Reset()
      {
        lock (Servers)
        {
          Servers.Clear();
          Cursor = -1;
        }
      }

      /// <summary>
      /// A URI already in the list is ignored.
      /// </summary>
      public void Add(string ServicePointURI)
      {
        lock (Servers)
        {
          foreach (ServicePoint sp in Servers)
          {
            if (sp.URI.Equals(ServicePointURI))
              return;
          }
          Servers.Add(new ServicePoint(ServicePointURI));
        }
      }

      public void RefreshStatus()
      {
        foreach (ServicePoint sp in Servers)
        {
          sp.RefreshStatus();
        }
      }

      /// <summary>
      /// Sum of the TotalPool values from the last refresh. An offline server adds 0 because its
      /// refresh clears the value.
      /// </summary>
      public int TotalPool
      {
        get
        {
          int tp = 0;
          foreach (ServicePoint sp in Servers)
            tp += sp.Status.TotalPool;
          return tp;
        }
      }

      /// <summary>
      /// Round-robin from a random start, so that several clients spread across servers. It returns
      /// the first online server with MyLoad of 0, and otherwise keeps polling every 100 ms while
      /// holding the lock. After 50 busy checks each check also refreshes status. If every server
      /// is offline, a full cycle returns the last online one seen, or null.
      /// </summary>
      public ServicePoint GetServicePoint()
      {
        ServicePoint sp, SPworking;
        lock (Servers)
        {
          LastError = 0;
          if (Servers.Count == 0)
          {
            LastError = 21;
            return null;
          }
          if (Cursor < 0)
          {
            if (Servers.Count > 1)
            {
              Random rand = new Random();
              Cursor = rand.Next(Servers.Count);
            }
            else
              Cursor = 0;
          }
          int originalCursor = Cursor;
          SPworking = null;
          int i = 0;
          while (true)
          {
            sp = Servers[Cursor++];
            if (Cursor >= Servers.Count)
              Cursor = 0;
            if (sp.LinkState == ServicePoint.ELinkState.Offline)
            {
              if (Cursor == originalCursor)
              {
                sp = SPworking;
                break;
              }
              continue;
            }
            SPworking = sp;
            if (sp.MyLoad <= 0)
              break;
            if (++i > (10 * 5))
              sp.RefreshStatus();
            Thread.Sleep(100);
          }
        }
        return sp;
      }
    }
  }

  internal class ServicePoint
  {
    public string URI;
    public IOCRDispatcher Remote;
    public ServerStatus Status;
    public bool StatusChanged; // Flag to monitor changes in the status of the disptachter
    public enum ELinkState { Unknown, Running, Offline };
    public ELinkState LinkState;
    /// <summary>
    /// Raised on dispatch and lowered in the callback.
    /// </summary>
    public int MyLoad; // number of requests submitted by this caller proxy

    public ServicePoint(string URI)
    {
      this.URI = URI;
      Remote = (IOCRDispatcher)Activator.GetObject(typeof(IOCRDispatcher), URI);
    }
    public ServicePoint(IOCRDispatcher d)
    {
      Remote = d;
    }
    
    /// <summary>
    /// Returns 0 on success or the HRESULT of the failure. A failure marks the server offline and
    /// zeroes its pool figures, so TotalPool leaves it out.
    /// </summary>
    public int RefreshStatus()
    {
      ELinkState prevState = LinkState;
      try
      {
        Status = Remote.GetStatus();
        LinkState = ELinkState.Running;
        if (LinkState != prevState)
          StatusChanged = true;
        return 0;
      }
      catch (System.Exception Ex)
      {
        int hr = Marshal.GetHRForException(Ex);
        LinkState = ELinkState.Offline;
        // Status is a struct field, so these assignments change it in place.
        Status.TotalPool = 0;
        Status.TotalBusy = 0;
        StatusChanged = true;
        return hr;
      }
    }
  }
}
