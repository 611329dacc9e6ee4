/*
 * Checks the text SqlBackupBuilder produces. Each Append call adds one option, each ending in a
 * space, or adds nothing when its value is at a default or its flags turn it off. ToString returns
 * the options alone, while ToExecuteString wraps them in an execute statement followed by GO.
 * Several options depend on the agent version passed in, and AppendDatabase can leave names in a
 * rest list for later commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.TSM;
using Quest.MaintenancePlan.Interfaces.Utils;
using Xunit;

namespace MaintenancePlan.Interfaces.Tests
{
	public class SqlBackupBuilderTests
	{
		/// <summary>
		/// Passes the same list in all three list arguments, so each selection type can take
		/// whichever list it writes.
		/// </summary>
		private static string Databases(DatabaseSelectionType type, ArrayList names)
		{
			List<string> rest;
			return new SqlBackupBuilder().AppendDatabase(type, names, names, names, out rest).ToString();
		}

		[Fact]
		public void FullBackupToAutomaticFolderWritesEveryOptionAndTheExecuteCommand()
		{
			List<string> rest;
			SqlBackupBuilder builder = new SqlBackupBuilder()
				.AppendBackupAction(false, true, @"D:\Backups\", null)
				.AppendBackupMedia(true, EnumBackupDeviceType.Tape)
				.AppendVerifyIntegrity(true)
				.AppendCreateSubFolder(true)
				.AppendFileExtension(true, "bak")
				.AppendBackupCopyOnly(true)
				.AppendExpiration(true, true, 7, DateTime.MinValue)
				.AppendBackupThreads(2)
				.AppendThrottle(0)
				.AppendBufferCount(-1)
				.AppendMaxTransferSize(1048576)
				.AppendPriority(PriorityType.pHigh)
				.AppendLogging(LoggingType.Verbose)
				.AppendAffinity(-1)
				.AppendReliability(Reliability.Checksum | Reliability.ContinueAfterError)
				.AppendMirror(true, new ArrayList { @"E:\Mirror" })
				.AppendFileTemplate(true, false, ScriptConsts.Version710, "%D_%T", null)
				.AppendNotification(NotificationOption.Failure, "dba")
				.AppendComment("it's nightly")
				.AppendRunId("42", "Nightly")
				.AppendDatabase(DatabaseSelectionType.Specific, new ArrayList { "Sales", "-odd" }, null, null, out rest);

			// Traced from the calls: the folder loses its trailing backslash, and the Tape device
			// still writes DISK with the first media flag set. pHigh writes 2, Verbose writes 2
			// and Checksum|ContinueAfterError writes 3. Buffer count -1 and affinity -1 add
			// nothing while throttle 0 is written, and -odd gets its dash doubled.
			const string text = "-BkUpDB \"D:\\Backups\" -BkUpMedia DISK -VrfyBackup -CrBkSubDir -BkExt \"bak\" " +
				"-With \"COPY_ONLY\" -Retaindays 7 -Threads 2 -Throttle 0 -MaxTransferSize 1048576 -Priority 2 " +
				"-Logging 2 -Reliability 3 -Mirror \"E:\\Mirror\" -Default \"%D_%T\" -NotifyOpt Failure " +
				"-NotifyAgent \"dba\" -Comment \"it's nightly\" -RunId \"42\" \"Nightly\" -D \"Sales\" \"--odd\" ";
			Assert.Empty(rest);
			Assert.Equal(text, builder.ToString());
			// ToExecuteString(true) passes the text as an N'' argument of xp_slssqlmaint, doubling
			// the comment's single quote, and ends with a GO line.
			Assert.Equal("execute master..xp_slssqlmaint N'" + text.Replace("'", "''") + "'\nGO\n", builder.ToExecuteString(true));
		}

		[Fact]
		public void LogBackupToFilesTakesThePathAfterTheLabelAndSkipsBlankEntries()
		{
			List<string> rest;
			// With the second flag clear, file names are given. Each entry keeps the trimmed text
			// after its first comma, up to the next comma, without a trailing backslash. Empty
			// entries are dropped, and -BkFileName follows the list.
			SqlBackupBuilder builder = new SqlBackupBuilder()
				.AppendBackupAction(true, false, null, new ArrayList { "disk1, C:\\a.bak, x", " C:\\b.bak\\ ", "label, " })
				.AppendDatabase(DatabaseSelectionType.All, null, null, null, out rest);

			// ToExecuteString(false) calls xp_sqlmaint instead, and the All selection writes ALL
			// DATABASES.
			Assert.Equal("execute master..xp_sqlmaint N'-BkUpLog \"C:\\a.bak\" \"C:\\b.bak\" -BkFileName -D \"ALL DATABASES\" '\nGO\n",
				builder.ToExecuteString(false));
		}

		[Fact]
		public void DatabaseSelectionWritesTheKeywordMasksOrRegexes()
		{
			var names = new ArrayList { "Sa*", "^S" };
			Assert.Equal("-D \"ALL SYSTEM DATABASES\" ", Databases(DatabaseSelectionType.System, names));
			Assert.Equal("-D \"ALL USER DATABASES\" ", Databases(DatabaseSelectionType.User, names));
			Assert.Equal("-D \"\" ", Databases(DatabaseSelectionType.None, names));
			// The wildcard and regex selections prefix each item with Mask: or Regex:, and None
			// writes an empty quoted name.
			Assert.Equal("-D Mask:\"Sa*\" Mask:\"^S\" ", Databases(DatabaseSelectionType.WildcardExpression, names));
			Assert.Equal("-D Regex:\"Sa*\" Regex:\"^S\" ", Databases(DatabaseSelectionType.RegexExpression, names));
		}

		[Fact]
		public void OptionsLeftAtTheirDefaultsWriteNothing()
		{
			// Each call gets the value that turns its option off: a clear flag, 0 threads, -1
			// throttle or size, NotSet, None, an empty list or agent, a null comment or a run ID
			// without its second part.
			SqlBackupBuilder builder = new SqlBackupBuilder()
				.AppendVerifyIntegrity(false)
				.AppendFileExtension(false, "bak")
				.AppendExpiration(false, true, 7, DateTime.MinValue)
				.AppendBackupThreads(0)
				.AppendThrottle(-1)
				.AppendMaxTransferSize(-1)
				.AppendPriority(PriorityType.NotSet)
				.AppendReliability(Reliability.None)
				.AppendMirror(true, new ArrayList())
				.AppendAttached(false, new ArrayList { "x" })
				.AppendVerification(VerificationOption.None)
				.AppendNotification(NotificationOption.Every, string.Empty)
				.AppendComment(null)
				.AppendRunId("42", null);

			Assert.Equal(string.Empty, builder.ToString());
		}

		[Fact]
		public void ExpirationByDateWritesTheDateAndAttachedFilesAreListed()
		{
			string text = new SqlBackupBuilder()
				.AppendExpiration(true, false, 7, new DateTime(2027, 1, 2))
				.AppendAttached(true, new ArrayList { @"F:\a.bak" })
				.ToString();

			// With the second flag clear, the date is written instead of days; only the date and
			// the zero seconds and milliseconds are pinned.
			Assert.StartsWith("-Expiration \"20270102 ", text);
			Assert.EndsWith(":00.000\" -Attached \"F:\\a.bak\" ", text);
		}

		[Fact]
		public void ExclusionsFollowTheAgentVersion()
		{
			var masks = new ArrayList { "tmp*" };
			var regexes = new ArrayList { "^x" };
			ExcludeMode all = ExcludeMode.Deleted | ExcludeMode.Selected | ExcludeMode.Offline | ExcludeMode.LogShippng |
				ExcludeMode.PreferredReplicaSettings | ExcludeMode.Primary | ExcludeMode.Secondary | ExcludeMode.ReadOnly |
				ExcludeMode.Mask | ExcludeMode.Regex;

			// On agent 5.0 the kinds reduce to a bare -Exclude with -IgnoreOffline, and the first
			// flag adds -Ordered.
			Assert.Equal("-Exclude -IgnoreOffline -Ordered ",
				new SqlBackupBuilder().AppendExcludeMode(true, all, masks, regexes, ScriptConsts.Version500).ToString());
			// On 6.5 the first four kinds and the mask and regex items are written, but the
			// replica kinds are left out.
			Assert.Equal("-Exclude Deleted Selected Offline LogShippng Mask:\"tmp*\" Regex:\"^x\" ",
				new SqlBackupBuilder().AppendExcludeMode(false, all, masks, regexes, ScriptConsts.Version650).ToString());
			// On 7.0 PreferredReplicaSettings writes IgnoreReplica, and an empty mask list and a
			// null regex list add nothing.
			Assert.Equal("-Exclude IgnoreReplica Primary Secondary ReadOnly ",
				new SqlBackupBuilder().AppendExcludeMode(false, all & ~(ExcludeMode.Deleted | ExcludeMode.Selected |
					ExcludeMode.Offline | ExcludeMode.LogShippng), new ArrayList(), null, ScriptConsts.Version700).ToString());
			// With no kind selected, -Exclude is dropped and the lists are ignored.
			Assert.Equal("-Ordered ",
				new SqlBackupBuilder().AppendExcludeMode(true, ExcludeMode.None, masks, regexes, ScriptConsts.Version700).ToString());
		}

		[Fact]
		public void DiskRetriesNeedAgent61()
		{
			// Retries are written only from agent 6.1 on, and a count or wait of -1 is left out.
			Assert.Equal(string.Empty, new SqlBackupBuilder().AppendIOFlag(ScriptConsts.Version600, 3, 10).ToString());
			Assert.Equal(string.Empty, new SqlBackupBuilder().AppendIOFlag(ScriptConsts.Version610, -1, -1).ToString());
			Assert.Equal("-X DISK_RETRY_COUNT 3 ", new SqlBackupBuilder().AppendIOFlag(ScriptConsts.Version610, 3, -1).ToString());
			Assert.Equal("-X DISK_RETRY_COUNT 3 DISK_RETRY_WAIT 10 ",
				new SqlBackupBuilder().AppendIOFlag(ScriptConsts.Version700, 3, 10).ToString());
		}

		[Fact]
		public void AdaptiveCompressionNeedsAnAgentNewerThan65()
		{
			// Agent 6.5 ignores the adaptive mode; from 7.0 on, a mode other than None replaces
			// the compression level.
			Assert.Equal("-CompressionLevel 4 ",
				new SqlBackupBuilder().AppendCompression(ScriptConsts.Version650, AdaptiveCompression.Speed, 4).ToString());
			Assert.Equal("-CompressionLevel 4 ",
				new SqlBackupBuilder().AppendCompression(ScriptConsts.Version700, AdaptiveCompression.None, 4).ToString());
			Assert.Equal("-AdaptiveCompression speed ",
				new SqlBackupBuilder().AppendCompression(ScriptConsts.Version700, AdaptiveCompression.Speed, 4).ToString());
		}

		[Fact]
		public void FileTemplateFromAgent65AndTimestampMaskBefore()
		{
			// On 6.5 the template is written with the second flag set and nothing with both flags
			// clear. On 6.0 the mask is written with the first flag set and the second clear, and
			// nothing with both set.
			Assert.Equal("-Default \"%D_%T\" ",
				new SqlBackupBuilder().AppendFileTemplate(false, true, ScriptConsts.Version650, "%D_%T", "yyyy").ToString());
			Assert.Equal(string.Empty,
				new SqlBackupBuilder().AppendFileTemplate(false, false, ScriptConsts.Version650, "%D_%T", "yyyy").ToString());
			Assert.Equal("-FmtMask \"yyyyMMddHmm\" ",
				new SqlBackupBuilder().AppendFileTemplate(true, false, ScriptConsts.Version600, "%D_%T", "yyyyMMddHmm").ToString());
			Assert.Equal(string.Empty,
				new SqlBackupBuilder().AppendFileTemplate(true, true, ScriptConsts.Version600, "%D_%T", "yyyyMMddHmm").ToString());
		}

		[Fact]
		public void LongDatabaseListIsSplitOverSeveralCommands()
		{
			SqlBackupBuilder options = new SqlBackupBuilder()
				.AppendBackupAction(false, true, null, null)
				.AppendComment(new string('x', 1900));
			var names = new ArrayList();
			for (int i = 1; i <= 40; i++)
			{
				names.Add("Database" + i.ToString("d2"));
			}

			List<string> rest;
			// With the 1900-character comment, the first call writes no names: the builder still
			// equals options, and all 40 names wait quoted in rest.
			SqlBackupBuilder first = options.Clone().AppendDatabase(DatabaseSelectionType.Specific, names, null, null, out rest);
			Assert.Equal(options, first);
			Assert.Equal(40, rest.Count);
			Assert.Equal("\"Database01\"", rest[0]);

			var commands = new List<string>();
			// The loop ends only because each call takes the names it writes out of rest.
			while (rest.Count > 0)
			{
				commands.Add(options.Clone().AppendDatabase(rest).ToString());
			}

			// Splitting on double quotes gives 2n+3 parts for n names plus the quoted comment, so
			// Length/2-1 is n; the 40 names go out as 9, 9, 9, 9 and 4.
			Assert.Equal(new[] { 9, 9, 9, 9, 4 }, commands.Select(c => c.Split('"').Length / 2 - 1).ToArray());
			Assert.All(commands, c => Assert.StartsWith(options + "-D \"Database", c));
			// Cloning leaves options untouched, and a clone given another switch no longer equals
			// it.
			Assert.DoesNotContain("-D", options.ToString());
			Assert.NotEqual(options, options.Clone().AppendNoOutput());

			// Without the long options the same list fits inline.
			Assert.EndsWith("\"Database40\" ", new SqlBackupBuilder()
				.AppendDatabase(DatabaseSelectionType.Specific, names, null, null, out rest).ToString());
			Assert.Empty(rest);
		}

		[Fact]
		public void EncryptedBackupWritesTheLevelAndAnEncryptedPassword()
		{
			Func<bool, string, string> secure = (enabled, password) =>
				new SqlBackupBuilder().AppendSecureBackup(enabled, EncryptionLevelType.el128AES, password).ToString();
			string first = secure(true, "s3cret");

			// Level el128AES writes 6, and the password is written encrypted. The text is the same
			// each time for the same password and differs for another.
			Assert.StartsWith("-CryptLevel 6 -jobp \"", first);
			Assert.DoesNotContain("s3cret", first);
			Assert.Equal(first, secure(true, "s3cret"));
			Assert.NotEqual(first, secure(true, "other"));
			// An empty password or a clear flag drops the option entirely, the level included.
			Assert.Equal(string.Empty, secure(true, string.Empty));
			Assert.Equal(string.Empty, secure(false, "s3cret"));
		}

		[Fact]
		public void FastCompressionWritesItsThresholdsDaysSetEscalationAndRetention()
		{
			string text = new SqlBackupBuilder()
				.AppendSmartDiff(12, "hour", true, 30)
				.AppendExcludeDays(DaysOfWeek.Sunday | DaysOfWeek.Wednesday | DaysOfWeek.Monday)
				.AppendBackupSet(EnumBackupDeviceType.Disk, SmartDiffBackupSet.SeparateBackup, true, true, @"E:\Alt\")
				.AppendBackupEscalation(true)
				.AppendBackupRetention(true, 3)
				.AppendLogBackupRetention(true, 2)
				.ToString();

			// Units are uppercased with S added, and true selects -DataDelta while false gives
			// -SizeDelta. The days come out as MN WD SN, Sunday last although its flag is lowest.
			// The alternate folder loses its trailing backslash.
			Assert.Equal("-SmartDiff 12HOURS -DataDelta 30 -ExcludeDays MN WD SN -SingleFile 1 -RequireFull " +
				"-AltBkpDir \"E:\\Alt\" -BackupEsc -FullDiffRtn 3 -LogRtn 2 ", text);
		}

		[Fact]
		public void FastCompressionRulesForDaysSizeDeltaAndBackupSet()
		{
			Assert.Equal("-SmartDiff 1DAYS -SizeDelta 5 ", new SqlBackupBuilder().AppendSmartDiff(1, "day", false, 5).ToString());
			Assert.Equal(string.Empty, new SqlBackupBuilder().AppendExcludeDays(0)
				.AppendBackupEscalation(false).AppendBackupRetention(false, 3).AppendLogBackupRetention(false, 2).ToString());

			Func<EnumBackupDeviceType, SmartDiffBackupSet, bool, bool, string, string> set = (media, kind, full, alt, folder) =>
				new SqlBackupBuilder().AppendBackupSet(media, kind, full, alt, folder).ToString();
			// Self-contained sets write -SingleFile 0 alone. -RequireFull needs the third flag,
			// -AltBkpDir needs that flag, the fourth and a folder, and tape media writes nothing.
			Assert.Equal("-SingleFile 0 ", set(EnumBackupDeviceType.Disk, SmartDiffBackupSet.SelfContained, true, true, "E:"));
			Assert.Equal("-SingleFile 1 ", set(EnumBackupDeviceType.Disk, SmartDiffBackupSet.SeparateBackup, false, true, "E:"));
			Assert.Equal("-SingleFile 1 -RequireFull ", set(EnumBackupDeviceType.Disk, SmartDiffBackupSet.SeparateBackup, true, false, "E:"));
			Assert.Equal("-SingleFile 1 -RequireFull ", set(EnumBackupDeviceType.Disk, SmartDiffBackupSet.SeparateBackup, true, true, null));
			Assert.Equal(string.Empty, set(EnumBackupDeviceType.Tape, SmartDiffBackupSet.SeparateBackup, true, true, "E:"));
		}

		[Fact]
		public void TapeStorageManagerTargetFromTSMStorage()
		{
			ITSMStorage storage = new TSMStorage
			{
				ClientNode = "node1",
				ClientOwnerPassword = "owner",
				ConfigurationFile = @"C:\tsm\dsm.opt",
				ManagementClass = "STANDARD",
				DeviceTimeoutMinutes = 5
			};
			storage.BackupTo = new ArrayList { @"\fs\obj\" };
			storage.BackupPath = new ArrayList { @"\fs\path\" };

			Func<ITSMStorage, string> target = s => new SqlBackupBuilder()
				.AppendTSMClientNode(s.UsePasswordAccessGenerate, s.ClientNode)
				.AppendTSMClientOwnerPwd(s.UsePasswordAccessGenerate, s.ClientOwnerPassword)
				.AppendTSMConfigFile(s.ConfigurationFile)
				.AppendTSMManagementClass(s.ManagementClass)
				.AppendTSMDeviceTimeoutMinutes(s.DeviceTimeoutMinutes)
				.AppendTSMObject(s.BackupTo)
				.AppendTSMObjectPath(s.BackupPath)
				.ToString();

			// With generated access off, node and owner password are written, the password
			// encrypted, and the object paths lose their trailing backslash.
			Assert.Equal("-TSMClientNode \"node1\" -TSMClientOwnerPWD \"" + Crypt.EncryptKey("owner") + "\" " +
				"-TSMConfigFile \"C:\\tsm\\dsm.opt\" -TSMManagementClass \"STANDARD\" -TSMDeviceTimeoutMinutes 5 " +
				"-TSMObject \"\\fs\\obj\" -TSMObjectPath \"\\fs\\path\" ", target(storage));
			Assert.DoesNotContain("owner", target(storage));

			storage.UsePasswordAccessGenerate = true;
			storage.ConfigurationFile = null;
			storage.ManagementClass = string.Empty;
			storage.DeviceTimeoutMinutes = 0;
			storage.BackupTo = null;
			storage.BackupPath = new ArrayList();
			// Generated access drops node and password. A null or empty value, a zero timeout, or
			// a null or empty list writes nothing.
			Assert.Equal(string.Empty, target(storage));
		}

		[Fact]
		public void SmartDiskTargetWritesHostPortUserAndEncryptedPassword()
		{
			string text = new SqlBackupBuilder()
				.AppendSmartDisk(true, "sd01", 5000, "backup", "pw")
				.AppendSmartDiskOpt(true, true, true, true)
				.ToString();

			// The port is written bare and the password encrypted, and the last three option flags
			// give -SDDupBk, -SDAdvPrs and -SDFstRstr in turn.
			Assert.Equal("-SDHost \"sd01\" -SDPort 5000 -SDUser \"backup\" -SDPwd \"" + Crypt.EncryptKey("pw") + "\" " +
				"-SDDupBk -SDAdvPrs -SDFstRstr ", text);
		}

		[Fact]
		public void SmartDiskPasswordNeedsAUserAndEverythingNeedsAHost()
		{
			// Port 0 is left out and the password needs a user; a null host or a clear first flag
			// writes nothing.
			Assert.Equal("-SDHost \"sd01\" ", new SqlBackupBuilder().AppendSmartDisk(true, "sd01", 0, null, "pw").ToString());
			Assert.Equal(string.Empty, new SqlBackupBuilder().AppendSmartDisk(true, null, 5000, "backup", "pw")
				.AppendSmartDisk(false, "sd01", 5000, "backup", "pw").AppendSmartDiskOpt(false, true, true, true).ToString());
			Assert.Equal("-SDAdvPrs ", new SqlBackupBuilder().AppendSmartDiskOpt(true, false, true, false).ToString());
		}

		[Fact]
		public void CleanupCommandsDeleteByKindAgeFileAndFolder()
		{
			string text = new SqlBackupBuilder()
				.AppendFileCleanup(EnumBackupDeviceType.Disk, FileBackupType.FileReport)
				.AppendAgeBasedCleanup(true, "week", 2)
				.AppendFileCleanupData(false, @"C:\x.bak", true, true, @"D:\Backups", "bak")
				.AppendDeleteBackups(true, 7, "day")
				.ToString();

			// Units are uppercased with S added, the age count is written quoted, and the
			// extension comes before the folder.
			Assert.Equal("-MAINTDEL -DelDeviceType DISK -DELTYPE FileRpt -DELUSEAGE -DELUNIT \"2\" -DELUNITTYPE \"WEEKS\" " +
				"-DELSUBFOLDERS -DelEmptyFolder -DELEXTENSION \"bak\" -DELFOLDER \"D:\\Backups\" -DelBkUps 7DAYS ", text);
		}

		[Fact]
		public void CleanupRulesForFileKindsSpecificFileAndDisabledParts()
		{
			Assert.Equal("-MAINTDEL -DelDeviceType TAPE -DELTYPE FileBkup ",
				new SqlBackupBuilder().AppendFileCleanup(EnumBackupDeviceType.Tape, FileBackupType.FileBackup).ToString());
			Assert.Equal("-MAINTDEL -DelDeviceType DISK -DELTYPE FileAny ",
				new SqlBackupBuilder().AppendFileCleanup(EnumBackupDeviceType.Disk, FileBackupType.FileAny).ToString());
			// With the first flag set, a specific file is deleted and the folder options are
			// dropped. With no path, or with no folder, nothing is written.
			Assert.Equal("-DELFILE -DELFILEPATH \"C:\\x.bak\" ",
				new SqlBackupBuilder().AppendFileCleanupData(true, @"C:\x.bak", true, true, @"D:\Backups", "bak").ToString());
			Assert.Equal(string.Empty, new SqlBackupBuilder()
				.AppendFileCleanupData(true, null, true, true, @"D:\Backups", "bak")
				.AppendFileCleanupData(false, null, false, true, null, null)
				.AppendAgeBasedCleanup(false, "week", 2)
				.AppendDeleteBackups(false, 7, "day")
				.ToString());
		}
	}
}
