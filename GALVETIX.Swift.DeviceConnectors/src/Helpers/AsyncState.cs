using System;

using System.Text;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
  /// <summary>
  /// The internal state of the async request. 
  /// Used ONLY for old request async processor.
  ///  
  /// Don't use in the new code.
  /// </summary>
  /// <typeparam name="TM">Reply object type.</typeparam>
  public class AsyncState<TM>
  {
    public AsyncState(Action<AsyncState<TM>> callback, int timeOut) {
      // The callback is required because the processor invokes it without a null check on both
      // reply and timeout.
      if (callback == null) throw new ArgumentNullException(nameof(callback));
      Callback = callback;
      TimeOut = timeOut;
      // The deadline is fixed here: a 5000 ms timeout created at time t expires once the clock
      // passes t + 5 s.
      m_timeOutDt = DateTime.Now.AddMilliseconds(timeOut);
    }

    /// <summary>
    /// Request ID. Used to purge the processor from the obsolete request.
    /// </summary>
    public Guid RequestId { get; set; }

    /// <summary>
    /// Time out in milliseconds.
    /// </summary>
    public int TimeOut { get; }

    private readonly DateTime m_timeOutDt;

    /// <summary>
    /// Evaluated on every read, so it becomes true once the deadline passes and never goes back to
    /// false.
    /// </summary>
    internal bool IsTimeout => DateTime.Now > m_timeOutDt;
    

    /// <summary>
    /// Get or set the response received from the device.
    /// </summary>
    public TM Reply { get; set; }
    
    /// <summary>
    /// Completion delegate. 
    /// </summary>
    internal Action<AsyncState<TM>> Callback { get; }

    public override string ToString()
    {
      var sb = new StringBuilder(RequestId.ToString());
      if (IsTimeout) sb.AppendFormat(", IsTimeout: {0}", TimeOut);
      if (Reply != null) sb.AppendFormat(@"Reply: {0}", Reply);
      return sb.ToString();
    }
  }
}
