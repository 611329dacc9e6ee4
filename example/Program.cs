using System;
using System.Collections;
using System.Collections.Generic;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.Utils;

namespace MaintenancePlan.Example
{
	/// <summary>
	/// Prints the command for a full backup of the databases named as arguments, or of all user
	/// databases when none is named, to the agent's default folder.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			SqlBackupBuilder options = new SqlBackupBuilder()
				.AppendBackupAction(false, true, string.Empty, null)
				.AppendBackupMedia(true, EnumBackupDeviceType.Disk)
				.AppendCompression(ScriptConsts.Version710, AdaptiveCompression.None, 4)
				.AppendSecureBackup(true, EncryptionLevelType.el256BitAES, "example password")
				.AppendVerification(VerificationOption.Last);

			List<string> rest;
			SqlBackupBuilder command = options.Clone().AppendDatabase(
				args.Length > 0 ? DatabaseSelectionType.Specific : DatabaseSelectionType.User,
				new ArrayList(args), null, null, out rest);
			if (rest.Count == 0)
			{
				Console.Write(command.ToExecuteString(true));
			}
			// A list too long for one command is spread over several.
			while (rest.Count > 0)
			{
				Console.Write(options.Clone().AppendDatabase(rest).ToExecuteString(true));
			}
		}
	}
}
