/*
 * Writes log entries to the console. Ordinary entries go to standard output, prefixed with the
 * level tag from LogCore. Exceptions go to standard error as their full ToString text. Both
 * writers format with string.Format and swallow any exception, so a bad format string or a console
 * failure silently drops the line.
 */
namespace Quest.MaintenancePlan.Interfaces.Loggining
{
  using System;

  internal sealed class ConsoleLog : LogCore
  {
    protected override void Log(LogLevel level, IFormatProvider provider, string format, params object[] args)
    {
      EmitOutLine(provider, GetLevelString(level) + format, args);
    }

    protected override void ExceptionFormat(IFormatProvider provider, Exception exception)
    {
      EmitErrorLine(provider, "{0}", exception.ToString());
    }

    private static void EmitOutLine(IFormatProvider provider, string message, params object[] args)
    {
      try
      {
        string text = string.Format(provider, message, args);
        Console.Out.WriteLine(text);
      }
      catch
      {
      }
    }

    private static void EmitErrorLine(IFormatProvider provider, string message, params object[] args)
    {
      try
      {
        string text = string.Format(provider, message, args);
        Console.Error.WriteLine(text);
      }
      catch
      {
      }
    }
  }
}
