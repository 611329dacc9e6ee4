/*
 * Base class for the loggers. It gates each level by a public flag and routes every entry point to
 * two abstract hooks: Log for formatted messages and ExceptionFormat for exceptions. Object
 * overloads become a "{0}" format of message.ToString(), and the plain Format overloads pass a
 * null provider. Only the provider overloads check the flag before calling Log. The exception
 * overloads log the message, then, if the same flag is set, the exception. SyncRoot is created in
 * the constructor and is the lock subclasses use for their own state.
 */
namespace Quest.MaintenancePlan.Interfaces.Loggining
{
  using System;

  public abstract class LogCore : ILog, IDisposable
  {
    /// <summary>
    /// GetLevelString writes the member name, so renaming a member changes the tag in the output,
    /// e.g. Warn gives "[WARN] ". Off and Trace have no entry points here.
    /// </summary>
    protected enum LogLevel
    {
      Off = 0,
      Trace,
      Debug,
      Info,
      Warn,
      Error,
      Fatal,
    }

    public LogCore()
    {
      this.SyncRoot = new object();
    }

    protected bool Disposed
    {
      get;
      private set;
    }

    public object SyncRoot
    {
      get;
      private set;
    }

    protected virtual void Free()
    {
    }

    #region Dispose

    /// <summary>
    /// The finalizer passes false, which Dispose(bool) ignores, so Free runs only through an
    /// explicit Dispose call.
    /// </summary>
    ~LogCore()
    {
      this.Dispose(false);
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposed is checked before and after taking SyncRoot so that concurrent Dispose calls run
    /// Free once.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (disposing && !this.Disposed)
      {
        lock (this.SyncRoot)
        {
          if (!this.Disposed)
          {
            this.Free();

            this.Disposed = true;
          }
        }
      }
    }
    #endregion Dispose

    /// <summary>
    /// All flags start false, so a new logger writes nothing until a flag is set.
    /// </summary>
    public bool IsDebugEnabled { get; set; }

    public bool IsInfoEnabled { get; set; }

    public bool IsWarnEnabled { get; set; }

    public bool IsErrorEnabled { get; set; }

    public bool IsFatalEnabled { get; set; }

    public void Debug(object message)
    {
      // message.ToString() runs before the level flag is checked, even when the level is off, and
      // a null message throws NullReferenceException.
      this.DebugFormat("{0}", message.ToString());
    }

    public void Info(object message)
    {
      this.InfoFormat("{0}", message.ToString());
    }

    public void Warn(object message)
    {
      this.WarnFormat("{0}", message.ToString());
    }

    public void Error(object message)
    {
      this.ErrorFormat("{0}", message.ToString());
    }

    public void Fatal(object message)
    {
      this.FatalFormat("{0}", message.ToString());
    }

    public void Debug(object message, Exception exception)
    {
      this.DebugFormat("{0}", message.ToString());
      if (this.IsDebugEnabled)
      {
        this.ExceptionFormat(null, exception);
      }
    }

    public void Info(object message, Exception exception)
    {
      this.InfoFormat("{0}", message.ToString());
      if (this.IsInfoEnabled)
      {
        this.ExceptionFormat(null, exception);
      }
    }

    public void Warn(object message, Exception exception)
    {
      this.WarnFormat("{0}", message.ToString());
      if (this.IsWarnEnabled)
      {
        this.ExceptionFormat(null, exception);
      }
    }

    public void Error(object message, Exception exception)
    {
      this.ErrorFormat("{0}", message.ToString());
      if (this.IsErrorEnabled)
      {
        this.ExceptionFormat(null, exception);
      }
    }

    public void Fatal(object message, Exception exception)
    {
      this.FatalFormat("{0}", message.ToString());
      if (this.IsFatalEnabled)
      {
        this.ExceptionFormat(null, exception);
      }
    }

    public void DebugFormat(string format, params object[] args)
    {
      this.DebugFormat(null, format, args);
    }

    public void InfoFormat(string format, params object[] args)
    {
      this.InfoFormat(null, format, args);
    }

    public void WarnFormat(string format, params object[] args)
    {
      this.WarnFormat(null, format, args);
    }

    public void ErrorFormat(string format, params object[] args)
    {
      this.ErrorFormat(null, format, args);
    }

    public void FatalFormat(string format, params object[] args)
    {
      this.FatalFormat(null, format, args);
    }

    /// <summary>
    /// Subclasses receive format and args unformatted and decide how to combine them with the
    /// provider.
    /// </summary>
    public void DebugFormat(IFormatProvider provider, string format, params object[] args)
    {
      if (this.IsDebugEnabled)
      {
        this.Log(LogLevel.Debug, provider, format, args);
      }
    }

    public void InfoFormat(IFormatProvider provider, string format, params object[] args)
    {
      if (this.IsInfoEnabled)
      {
        this.Log(LogLevel.Info, provider, format, args);
      }
    }

    public void WarnFormat(IFormatProvider provider, string format, params object[] args)
    {
      if (this.IsWarnEnabled)
      {
        this.Log(LogLevel.Warn, provider, format, args);
      }
    }

    public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
    {
      if (this.IsErrorEnabled)
      {
        this.Log(LogLevel.Error, provider, format, args);
      }
    }

    public void FatalFormat(IFormatProvider provider, string format, params object[] args)
    {
      if (this.IsFatalEnabled)
      {
        this.Log(LogLevel.Fatal, provider, format, args);
      }
    }

    protected static string GetLevelString(LogLevel level)
    {
      // For example, LogLevel.Error yields "[ERROR] " with a trailing space, ready to be prepended
      // to the message.
      return string.Format("[{0}] ", level.ToString().ToUpperInvariant());
    }
    protected abstract void Log(LogLevel level, IFormatProvider provider, string format, params object[] args);

    protected abstract void ExceptionFormat(IFormatProvider provider, Exception exception);
  }
}
