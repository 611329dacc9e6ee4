/*
 * Appends log entries to one file that several processes can share. A named system mutex, derived
 * from the full path, serializes writes across processes, and SyncRoot serializes them within the
 * process. The constructor resolves the path, creates the folder and opens the mutex. The file is
 * opened lazily on the first write, then kept open and flushed after every line. Free flushes and
 * closes the writer, the stream and the mutex.
 */
namespace Quest.MaintenancePlan.Interfaces.Loggining
{
  using System;
  using System.Globalization;
  using System.IO;
  using System.Threading;

  public class FileLog : LogCore
  {
    private FileStream fs = null;
    private StreamWriter sw = null;
    private Mutex mutex;
    protected string FileName
    {
      get;
      private set;
    }

    protected override void Free()
    {
      base.Free();
      if (this.sw != null)
      {
        this.sw.Flush();
        this.sw.Close();
        this.sw = null;
      }

      if (this.fs != null)
      {
        this.fs.Close();
        this.fs = null;
      }

      if (this.mutex != null)
      {
        this.mutex.Close();
        this.mutex = null;
      }
    }

    /// <summary>
    /// Initializes a new instance of the FileLog class.
    /// </summary>
    public FileLog(string fileName)
    {
      this.FileName = Path.GetFullPath(fileName);
      string folder = Path.GetDirectoryName(this.FileName);
      if (!Directory.Exists(folder))
      {
        Directory.CreateDirectory(folder);
      }

      try
      {
        // The name is lower-cased and backslash, slash and colon become underscores, so every
        // process using the same path gets the same name, e.g. C:\Logs\a.txt becomes
        // filelock-c__logs_a.txt.
        string mutexName = @"filelock-" + this.FileName.ToLower(CultureInfo.InvariantCulture).Replace('\\', '_').Replace(@"/", "_").Replace(":", "_");
        this.mutex = new Mutex(false, mutexName);
      }
      catch
      {
        if (this.mutex != null)
        {
          this.mutex.Close();
          this.mutex = null;
        }
        throw;
      }
    }

    private void EmitOutLine(IFormatProvider provider, string message, params object[] args)
    {
      lock (this.SyncRoot)
      {
        // Once disposed, fs is never reopened, so sw stays null and the entry is dropped.
        if (this.fs == null && !this.Disposed)
        {
          // Append keeps existing content when the file exists. FileShare.ReadWrite lets other
          // processes open the same file at the same time.
          FileMode fm = FileMode.Create;
          if (File.Exists(FileName))
          {
            fm = FileMode.Append;
          }
          this.fs = new FileStream(this.FileName, fm, FileAccess.Write, FileShare.ReadWrite);
          this.sw = new StreamWriter(this.fs);
        }
        if (this.sw != null)
        {
          this.mutex.WaitOne();
          try
          {
            this.sw.WriteLine(string.Format(provider, message, args));
            this.sw.Flush();
          }
          finally
          {
            this.mutex.ReleaseMutex();
          }
        }
      }
    }

    protected override void Log(LogLevel level, IFormatProvider provider, string format, params object[] args)
    {
      this.EmitOutLine(provider, string.Format(provider, "{0}{1}", GetLevelString(level), format), args);
    }

    protected override void ExceptionFormat(IFormatProvider provider, Exception exception)
    {
      this.EmitOutLine(provider, "{0}", exception.ToString());
    }
  }
}
