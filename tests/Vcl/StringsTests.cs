/*
 * Checks TStringList's name=value access, comma and delimited text, and its sorted mode with
 * duplicate handling.
 */
using Elrevia.Vcl;
using Xunit;

namespace Tests.Vcl {
    public class StringsTests {
        [Fact]
        public void Names_and_values() {
            TStringList l = new TStringList();
            // Lines may end in \r\n or \n, and the line "User" has no = sign.
            l.Text = "Host=127.0.0.1\r\nPort=3050\nUser";
            Assert.Equal(3, l.Count);
            // Value lookup ignores case, so "port" finds Port.
            Assert.Equal("3050", l.get_Values("port"));
            Assert.Equal("Host", l.get_Names(0));
            // A line without = has an empty name.
            Assert.Equal("", l.get_Names(2));
            l.set_Values("Port", "3051");
            l.set_Values("Role", "admin");
            // Setting an empty value removes the Host line, and a new name, Role, is added at the
            // end, so Text is "Port=3051\r\nUser\r\nRole=admin\r\n".
            l.set_Values("Host", "");
            Assert.Equal("Port=3051\r\nUser\r\nRole=admin\r\n", l.Text);
        }

        [Fact]
        public void CommaText_quotes_and_splits() {
            TStringList l = new TStringList();
            l.Add("plain"); l.Add("two words"); l.Add("say \"hi\""); l.Add("");
            // Items with spaces or quotes are quoted, inner quotes are doubled, and the empty last
            // item leaves a trailing comma.
            Assert.Equal("plain,\"two words\",\"say \"\"hi\"\"\",", l.CommaText);
            // Unquoted spaces split too, the space after "d,e" is dropped, and the trailing comma
            // yields an empty item.
            l.CommaText = "a \"b c\",\"d,e\" ,f,";
            Assert.Equal(new[] { "a", "b c", "d,e", "f", "" }, l.ToStringArray());
            // With StrictDelimiter only ';' splits, so "x y" stays one item.
            l.Delimiter = ';'; l.StrictDelimiter = true;
            l.DelimitedText = "x y;z";
            Assert.Equal(new[] { "x y", "z" }, l.ToStringArray());
        }

        [Fact]
        public void Sorted_list_finds_and_drops_duplicates() {
            TStringList l = new TStringList();
            l.Sorted = true;
            // Sorting ignores case, so "apple" counts as a duplicate of "Apple" and is not added.
            l.Add("pear"); l.Add("Apple"); l.Add("apple"); l.Add("fig");
            Assert.Equal(new[] { "Apple", "fig", "pear" }, l.ToStringArray());
            // IndexOf also ignores case.
            Assert.Equal(1, l.IndexOf("FIG"));
        }
    }
}
