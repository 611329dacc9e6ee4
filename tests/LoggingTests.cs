/*
 * Swaps a file log in as the shared logger and checks which calls reach the file and in what form,
 * then restores the empty logger.
 */
using System;
using System.Globalization;
using System.IO;
using Quest.MaintenancePlan.Interfaces.Loggining;
using Xunit;

namespace MaintenancePlan.Interfaces.Tests
{
	public class LoggingTests
	{
		[Fact]
		public void FileLogSetAsCurrentLoggerWritesEnabledLevelsAndExceptions()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			// The logs subfolder does not exist yet, and the file is still written into it.
			string fileName = Path.Combine(folder, "logs", "plan.log");
			try
			{
				// Until it is replaced, the shared logger is an EmptyLog; assigning null keeps the
				// current one.
				Assert.IsType<EmptyLog>(LogManager.Log);
				using (var log = new FileLog(fileName) { IsInfoEnabled = true, IsErrorEnabled = true })
				{
					LogManager.Log = log;
					LogManager.Log = null;
					Assert.Same(log, LogManager.Log);

					LogManager.Log.Info("started");
					// Messages are written as given, so braces need no escaping, and the disabled
					// Debug and Warn calls write nothing.
					LogManager.Log.Info("plan {Nightly}");
					LogManager.Log.DebugFormat("hidden {0}", 1);
					LogManager.Log.Warn("hidden", new InvalidOperationException("hidden"));
					LogManager.Log.ErrorFormat(CultureInfo.InvariantCulture, "failed after {0:F1} s", 1.5);
					LogManager.Log.Error("copy failed", new InvalidOperationException("disk full"));
					LogManager.Log.Error("copy failed", new InvalidOperationException("bad {path}"));
				}
				// A second log on the same file appends to it rather than overwriting it.
				using (var log = new FileLog(fileName) { IsFatalEnabled = true })
				{
					log.Fatal("appended");
				}

				Assert.Equal(new[]
				{
					"[INFO] started",
					"[INFO] plan {Nightly}",
					"[ERROR] failed after 1.5 s",
					"[ERROR] copy failed",
					"System.InvalidOperationException: disk full",
					"[ERROR] copy failed",
					"System.InvalidOperationException: bad {path}",
					"[FATAL] appended"
				}, File.ReadAllLines(fileName));
			}
			finally
			{
				LogManager.Log = new EmptyLog();
				Directory.Delete(folder, true);
			}
		}
	}
}
