/*
 * Minimal logging contract: info and warning messages as strings, errors as exceptions.
 */
using System;

namespace Quest.Shared.Log
{
	public interface ILogHelper
	{
		void WriteInfoToLog( string message );

		void WriteWarningToLog( string message );

		void WriteErrorToLog( Exception ex );
	}
}
