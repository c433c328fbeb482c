/*
 * Checks StrUtils' 1-based string positions and how it clips at the ends, the last-write time
 * FindFirst returns for a file, and the TypInfo calls a stream writer relies on: defaults from
 * DefaultValue, the stored_ method rule, enum values by name, and property lookup filtered by
 * kind.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;

namespace Tests.Vcl {
    /// <summary>StrUtils edges, the file data FindFirst keeps, and the TypInfo rules a stream writer rests on.</summary>
    public class UnitsTests {
        [Fact]
        public void StrUtils_count_from_one_and_clip_at_the_ends() {
            // Start 2 counts from 1, and a length past the end stops at the end: "bcd".
            Assert.Equal("bcd", StrUtils.MidStr("abcd", 2, 10));
            // A start one past the end gives an empty string.
            Assert.Equal("", StrUtils.MidStr("abcd", 5, 1));
            // Searching from position 2 finds the second "a" at 5; from 6, beyond the text, the
            // result is 0.
            Assert.Equal(5, StrUtils.PosEx("a", "abcda", 2));
            Assert.Equal(0, StrUtils.PosEx("a", "abcda", 6));
            Assert.Equal("ab", StrUtils.LeftStr("ab", 5));
            Assert.Equal("cd", StrUtils.RightStr("abcd", 2));
            // AnsiIndexStr compares with case, so "can" matches neither entry.
            Assert.Equal(-1, StrUtils.AnsiIndexStr("can", new[] { "CCE", "CAN" }));
            // The result is the 1-based position of the first character from the set: "," at 3.
            Assert.Equal(3, StrUtils.FindDelimiter(";,", "ab,c"));
        }

        [Fact]
        public void FindFirst_keeps_the_write_time_as_a_utc_file_time() {
            string dir = Path.Combine(Path.GetTempPath(), "vcltest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "a.xml");
            File.WriteAllText(file, "x");
            // The write time is set in UTC so the check does not depend on the local time zone.
            DateTime written = new DateTime(2024, 3, 5, 10, 20, 30, DateTimeKind.Utc);
            File.SetLastWriteTimeUtc(file, written);
            TSearchRec r = default(TSearchRec);
            Assert.Equal(0, SysUtils.FindFirst(Path.Combine(dir, "*.xml"), 0, ref r));
            _FILETIME ft = r.FindData.ftLastWriteTime;
            // The high and low 32-bit halves are joined into one 64-bit file time before it is
            // converted.
            Assert.Equal(written, DateTime.FromFileTimeUtc((long)(((ulong)ft.dwHighDateTime << 32) | ft.dwLowDateTime)));
            SysUtils.FindClose(ref r);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Width's default comes from DefaultValue, and the private stored_Caption method decides
        /// whether Caption is stored.
        /// </summary>
        public class Item {
            [DefaultValue(3)] public int Width { get; set; }
            public TTypeKinds Kinds { get; set; }
            public string Caption { get; set; }
            bool stored_Caption() { return Caption != "none"; }
        }

        [Fact]
        public void TypInfo_reads_defaults_stored_rules_and_ordinals() {
            Item item = new Item { Caption = "none" };
            // The lowercase "width" still finds Width.
            MemberInfo width = TypInfo.GetPropInfo(item, "width");
            Assert.Equal(3, TypInfo.GetOrdPropDefault(width));
            // A property without DefaultValue reports int.MinValue.
            Assert.Equal(int.MinValue, TypInfo.GetOrdPropDefault(TypInfo.GetPropInfo(item, "Kinds")));
            // stored_Caption returns false because Caption is "none".
            Assert.False(TypInfo.IsStoredProp(item, TypInfo.GetPropInfo(item, "Caption")));
            Assert.True(TypInfo.IsStoredProp(item, width));
            TypInfo.SetOrdProp(item, TypInfo.GetPropInfo(item, "Kinds"), TypInfo.GetEnumValue(typeof(TTypeKinds), "tkString"));
            Assert.Equal(TTypeKinds.tkString, item.Kinds);
            // Caption is a string, so asking for an integer property of that name gives null.
            Assert.Null(TypInfo.GetPropInfo(item, "Caption", TTypeKinds.tkInteger));
        }
    }
}
