/*
 * Carries the outcome of a finished piece of work as event data: what was done, a result value, a
 * message and an optional exception. The constructor fixes all four values and exposes them
 * read-only. A null "done" text or message is stored as an empty string, while a null exception
 * stays null.
 */
using System;
using Quest.MaintenancePlan.Interfaces;

namespace Quest.MaintenancePlan.Interfaces.Delegates
{
  public class NotifyWorkCompleteArgs : EventArgs
  {
    private readonly WorkCompleteResult result;
    private readonly Exception exception;
    private readonly string resultMessage = string.Empty;
    private readonly string thatDone = string.Empty;

    public NotifyWorkCompleteArgs(string thatDone, WorkCompleteResult result, string resultMessage, Exception exception)
    {
      this.result = result;
      this.resultMessage = resultMessage == null ? string.Empty : resultMessage;
      this.thatDone = thatDone == null ? string.Empty : thatDone;
      this.exception = exception;
    }

    public string ThatDone
    {
      get { return thatDone; }
    }

    public string ResultMessage
    {
      get { return resultMessage; }
    }

    public WorkCompleteResult Result
    {
      get { return result; }
    }

    public Exception Exception
    {
      get { return exception; }
    }
  }
}
