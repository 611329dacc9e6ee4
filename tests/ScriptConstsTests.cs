/*
 * Checks the helpers that quote, unquote and format values for script text and that build paths
 * and names. This includes how they treat null, missing parts and the current culture.
 */
using System;
using System.Globalization;
using System.Text;
using Quest.MaintenancePlan.Interfaces.Utils;
using Xunit;

namespace MaintenancePlan.Interfaces.Tests
{
	public class ScriptConstsTests
	{
		[Fact]
		public void QuotingHelpersEscapeAndUnescape()
		{
			// Single quotes, double quotes and ] are doubled inside their wrappers, and unquoting
			// reverses the single-quote form.
			Assert.Equal("'O''Brien'", ScriptConsts.SingleQuotedStr("O'Brien"));
			Assert.Equal("O'Brien", ScriptConsts.SingleUnquotedStr("'O''Brien'"));
			Assert.Equal("\"a\"\"b\"", ScriptConsts.DoubleQuotedStr("a\"b"));
			Assert.Equal("[a]]b]", ScriptConsts.QuoteName("a]b"));
			// Leading dashes are doubled, while a later dash stays single.
			Assert.Equal("----x-", ScriptConsts.DoubleDashQuotedStr("--x-"));
			Assert.Equal("'1A2B3C4D-0000-0000-0000-00000000ABCD'", ScriptConsts.GuidToID("{1a2b3c4d-0000-0000-0000-00000000abcd}"));
			// The quote, colon and dot in the name become underscores before the folder, name and
			// dotted extension are joined.
			Assert.Equal(@"C:\Bk\it_s_db_full.bak", ScriptConsts.MakeFullFileName(@"C:\Bk", "it's:db.full", "bak"));
			Assert.Equal("20270102 13:04:05", ScriptConsts.DateTimeSql(new DateTime(2027, 1, 2, 13, 4, 5)));

			var sb = new StringBuilder();
			ScriptConsts.AppendBool(sb, "COMPRESSION", true);
			ScriptConsts.AppendBool(sb, "CHECKSUM", false);
			Assert.Equal("COMPRESSION = ON, CHECKSUM = OFF, ", sb.ToString());
		}

		[Fact]
		public void UnquotingAndDashesLeaveOtherTextAlone()
		{
			Assert.Equal(string.Empty, ScriptConsts.SingleUnquotedStr(null));
			Assert.Equal("plain", ScriptConsts.SingleUnquotedStr("plain"));
			Assert.Equal("a-b", ScriptConsts.DoubleDashQuotedStr("a-b"));
			Assert.Null(ScriptConsts.DoubleDashQuotedStr(null));
			// The GUID may come without braces or dashes; either way it is uppercased and
			// single-quoted.
			Assert.Equal("'1A2B3C4D-0000-0000-0000-00000000ABCD'", ScriptConsts.GuidToID("1a2b3c4d00000000000000000000abcd"));
			Assert.Throws<FormatException>(() => ScriptConsts.GuidToID("not a guid"));
		}

		[Fact]
		public void PathHelpersHandleDelimitersAndExtensions()
		{
			Assert.Equal(@"C:\Bk", ScriptConsts.FileDirectory(@"C:\Bk\db.bak"));
			Assert.Equal(string.Empty, ScriptConsts.FileDirectory("db.bak"));
			Assert.Equal(string.Empty, ScriptConsts.FileDirectory(null));
			Assert.Equal(".bak", ScriptConsts.IncludeDotExtension("bak"));
			Assert.Equal(".bak", ScriptConsts.IncludeDotExtension(".bak"));
			Assert.Equal(string.Empty, ScriptConsts.IncludeDotExtension(null));
			// Only one of the two trailing backslashes is removed.
			Assert.Equal(@"C:\Bk\", ScriptConsts.ExcludeTrailingPathDelimiter(@"C:\Bk\\"));
			Assert.Equal(@"C:\Bk\", ScriptConsts.IncludeTrailingPathDelimiter(@"C:\Bk\"));
			// The name is trimmed and its dot is replaced by an underscore.
			Assert.Equal("my_db", ScriptConsts.ValidateName(" my.db "));
		}

		[Fact]
		public void NumbersAreWrittenInTheInvariantCulture()
		{
			CultureInfo saved = CultureInfo.CurrentCulture;
			try
			{
				// German culture writes 1.5 as 1,5, so these results show the helpers format with
				// the invariant culture.
				CultureInfo.CurrentCulture = new CultureInfo("de-DE");
				var sb = new StringBuilder();
				ScriptConsts.AppendFormat01(sb, "-Value", 1.5);
				Assert.Equal("-Value 1.5 ", sb.ToString());
				Assert.Equal("2.5", ScriptConsts.Format("{0}", 2.5));
			}
			finally
			{
				CultureInfo.CurrentCulture = saved;
			}
		}
	}
}
