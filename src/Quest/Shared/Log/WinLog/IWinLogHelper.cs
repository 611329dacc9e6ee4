using System.Diagnostics;
using System;

namespace Quest.Shared.Log.WinLog
{
	/// <summary>
	/// Interface defining a Windows Event Log Helper. WinLogHelper interface inherites from <see cref="ILogHelper"/> 
	/// so all of the consumers of this api must use ILogHelper compliant assigments.
	/// </summary>
	public interface IWinLogHelper : ILogHelper
	{
		/// <summary>
		/// Overloads that write to the Windows Event Log, each adding one more optional field:
		/// event ID, category and raw data.
		/// </summary>
		void WriteEntryToLog(string message, EventLogEntryType type);

		void WriteEntryToLog(string message, EventLogEntryType type, int eventID);

		void WriteEntryToLog(string message, EventLogEntryType type, int eventID, short category);

		/// <summary>
		/// Raw data is stored in the entry as it is given.
		/// </summary>
		void WriteEntryToLog(string message, EventLogEntryType type, int eventID, short category, byte[] rawData);

		/// <summary>
		/// Overloaded function. Builds a string using a resource and sends it on to the WriteEntryToLog(string message) function as information.
		/// </summary>
		void WriteInfoToLog(string resourceSource, params string[] parametersForResource);

		/// <summary>
		/// Overloaded function. Builds a string using a resource and sends it on to the WriteEntryToLog(string message) function as warning information.
		/// </summary>
		/// <param name="resourceSource">The name of the property that makes up the UI message, the identifier for values in a resource file. If no resources are used then it can just be the string to be displayed.</param>
		/// <param name="parametersForResource">Optional parameter array of the resources for the resourceSource</param>
		void WriteWarningToLog(string resourceSource, params string[] parametersForResource);

		/// <summary>
		/// Overloaded function. Builds a string of the ex.Message and resourceSource and sends it on to the Event Log.
		/// resources.
		/// </summary>
		/// <param name="resourceSource">The name of the property that makes up the UI message, the identifier for values in a resource file. If no resources are used then it can just be the string to be displayed.</param>
		/// <param name="ex">Inbound exception</param>
		void WriteErrorToLog(string resourceSource, Exception ex);

		/// <summary>
		/// Overloaded function. Builds a string of the ex.Message and resourceSource and sends it on to the Event Log.
		/// Builds a message on the resourceSource and argument sent in then appends the ex.Message
		/// resources.
		/// </summary>
		/// <param name="resourceSource">The name of the property that makes up the UI message, the identifier for values in a resource file. If no resources are used then it can just be the string to be displayed.</param>
		/// <param name="ex">Inbound exception</param>
		/// <param name="parametersForResource">Optional parameter array of the resources for the resourceSource</param>
		void WriteErrorToLog(string resourceSource, Exception ex, params string[] parametersForResource);
	}
}
