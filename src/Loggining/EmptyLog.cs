/*
 * A logger whose two output hooks do nothing, so every entry passed on by LogCore is discarded.
 */
namespace Quest.MaintenancePlan.Interfaces.Loggining
{
  using System;

  public class EmptyLog : LogCore
  {
    protected override void ExceptionFormat(IFormatProvider provider, Exception exception)
    {
    }
    protected override void Log(LogLevel level, IFormatProvider provider, string format, params object[] args)
    {
    }
  }
}
