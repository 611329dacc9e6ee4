/*
 * Holds the process-wide logger. An EmptyLog is created lazily when none is set, and assigning
 * null is ignored.
 */
namespace Quest.MaintenancePlan.Interfaces.Loggining
{
  public static class LogManager
  {
    static ILog log;
    public static ILog Log
    {
      get
      {
        if (log == null)
        {
          log = new EmptyLog();
        }
        return log;
      }
      set
      {
        if (value != null)
        {
          log = value;
        }
      }
    }
  }
}
