/*
 * Checks how backup devices are parsed from and written to their compact "code,text" form, and how
 * they are compared and sorted. It also checks how media lists print and compare, and how storage
 * setters copy the lists given to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.TSM;
using Quest.MaintenancePlan.Interfaces.Utils;
using Xunit;

namespace MaintenancePlan.Interfaces.Tests
{
	public class BackupMediaTests
	{
		[Fact]
		public void CompactDeviceIsParsedWrittenComparedAndSortedByName()
		{
			// Code 2 gives a tape, and the compact name and location both keep the whole text.
			var tape = new BackupDevice(@"2,\\.\Tape0");
			Assert.Equal(LiteSpeedBackupDeviceType.Tape, tape.Type);
			Assert.Equal(@"2,\\.\Tape0", tape.CompactLocation);
			Assert.Equal(@"2,\\.\Tape0", tape.CompactName);

			var file = new BackupDevice("Sales", @"C:\Sales.bak", LiteSpeedBackupDeviceType.File);
			Assert.Equal("1,Sales", file.CompactName);
			Assert.Equal(@"1,C:\Sales.bak", file.CompactLocation);
			// Equality and hash code compare names alone, ignoring case, location and type.
			Assert.Equal(file, new BackupDevice("SALES", "elsewhere", LiteSpeedBackupDeviceType.Tape));
			Assert.Equal(file.GetHashCode(), new BackupDevice("sales", null, LiteSpeedBackupDeviceType.Tape).GetHashCode());

			var devices = new List<BackupDevice> { file, tape, new BackupDevice("archive", null, LiteSpeedBackupDeviceType.File) };
			devices.Sort();
			Assert.Equal(new[] { @"\\.\Tape0", "archive", "Sales" }, devices.ConvertAll(d => d.ToString()));
		}

		[Fact]
		public void CompactDeviceCodesOtherThanFileAndTapeAndBadText()
		{
			// Code 0 gives a logical device, yet its compact name is written back with code 1;
			// only the first comma splits code from text.
			var logical = new BackupDevice("0,Nightly");
			Assert.Equal(LiteSpeedBackupDeviceType.BackupDevice, logical.Type);
			Assert.Equal("1,Nightly", logical.CompactName);
			Assert.Equal(LiteSpeedBackupDeviceType.File, new BackupDevice(@"1,C:\a.bak").Type);
			Assert.Equal(@"1,C:\Sales, Finance\a.bak", new BackupDevice(@"1,C:\Sales, Finance\a.bak").CompactLocation);
			Assert.Equal(-1, logical.CompareTo("Nightly"));
			// Text with no comma throws IndexOutOfRangeException, and a code that is not a number
			// throws FormatException.
			Assert.Throws<IndexOutOfRangeException>(() => new BackupDevice("1"));
			Assert.Throws<FormatException>(() => new BackupDevice("tape,x"));
		}

		[Fact]
		public void MediaAreListedComparedAndStorageListsCopiedIn()
		{
			var media = new BackupMediaCollection();
			Assert.Equal(string.Empty, media.ToString());
			media.Add("A", @"C:\a.bak", LiteSpeedBackupDeviceType.File);
			media.Add(string.Empty, @"C:\b.bak", LiteSpeedBackupDeviceType.Tape);
			// Items are joined with a comma and a space, each shown by its name, or by its
			// location when the name is empty.
			Assert.Equal(@"A, C:\b.bak", media.ToString());

			var a = (BackupMedia)media[0];
			// Same name and type compare as 0 whatever the location; another type, another name,
			// another object kind or null gives -1.
			Assert.Equal(0, a.CompareTo(new BackupMedia("A", "elsewhere", LiteSpeedBackupDeviceType.File)));
			Assert.Equal(-1, a.CompareTo(new BackupMedia("A", @"C:\a.bak", LiteSpeedBackupDeviceType.Tape)));
			Assert.Equal(-1, a.CompareTo(new BackupMedia("B", @"C:\a.bak", LiteSpeedBackupDeviceType.File)));
			Assert.Equal(-1, a.CompareTo("A"));
			Assert.Equal(-1, a.CompareTo(null));
			Assert.Equal(-1, new BackupMedia(null, @"C:\b.bak", LiteSpeedBackupDeviceType.File).CompareTo(a));

			var set = new BackupMediaSet("Weekly", null, 1, 1, 1, DateTime.MinValue);
			Assert.Null(set.BackupContent);
			var content = new List<IBackupSet>();
			set.BackupContentSet = content;
			Assert.Same(content, set.BackupContent);

			var storage = new TSMStorage();
			ITSMStorage target = storage;
			var paths = new ArrayList { "p1" };
			// The setter copies the list, so a later add to the passed list does not show in
			// BackupPath.
			storage.BackupPath = paths;
			target.BackupTo = paths;
			paths.Add("p2");
			Assert.Equal(new ArrayList { "p1" }, storage.BackupPath);
			// Assigning the property its own value keeps the item, and null gives an empty list.
			storage.BackupPath = storage.BackupPath;
			Assert.Equal(new ArrayList { "p1" }, storage.BackupPath);
			target.BackupTo = null;
			Assert.Empty(target.BackupTo);
		}
	}
}
