/*
 * Reads Delphi-style form text into a root component and checks what comes out. Nested object
 * blocks become components owned by the root and stored in its fields of the same name. Property
 * values cover string pieces with #13#10 character codes joined by +, sets, dotted paths into
 * nested objects, string lists, collection items, a reference to another component and an event
 * bound to a method of the root by name. The same tree is then written with TWriter and read into
 * a second form to show the round trip, and a second test expects errors for an unknown handler or
 * class.
 */
using System;
using System.ComponentModel;
using System.Text;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;

namespace Tests.Vcl {
    /// <summary>
    /// Powers of two let the set text [fsBold, fsItalic] become the single value 3.
    /// </summary>
    [Flags]
    public enum TTestFontStyles { fsBold = 1, fsItalic = 2, fsUnderline = 4 }

    /// <summary>
    /// Font has no setter on the button, so Font.Style and Font.Size are written into the existing
    /// instance.
    /// </summary>
    public class TTestFont : MarshalByRefObject {
        public int Size { get; set; }
        public TTestFontStyles Style { get; set; }
    }

    public class TTestColumn : TCollectionItem {
        public TTestColumn(TCollection Collection) : base(Collection) { }
        public string FieldName { get; set; }
        public int Width { get; set; }
    }

    public class TTestButton : Component {
        /// <summary>
        /// TComponentHelper.Create ties the component to its owner, which is what get_Owner and
        /// FindComponent later see.
        /// </summary>
        public TTestButton(Component AOwner) { TComponentHelper.Create(this, AOwner); }
        public TTestFont Font { get; } = new TTestFont();
        public string Caption { get; set; }
        public TNotifyEvent OnClick { get; set; }
        /// <summary>
        /// Items is read-only; Items.Strings in the text fills this list.
        /// </summary>
        public TStrings Items { get; } = new TStringList();
        public TCollection Columns { get; } = new TCollection(typeof(TTestColumn));
        /// <summary>
        /// In the text, Buddy names Button1, which is declared earlier.
        /// </summary>
        public TTestButton Buddy { get; set; }
    }

    public class TTestForm : Component {
        /// <summary>
        /// The reader fills these public fields from the object names in the text.
        /// </summary>
        public TTestButton Button1;
        public TTestButton Button2;
        public int Clicks;
        public TTestForm(Component AOwner) { TComponentHelper.Create(this, AOwner); }
        /// <summary>
        /// The OnClick line names this method, so the reader binds it as the handler.
        /// </summary>
        public void Button1Click(object Sender) { Clicks++; }
    }

    public class FormReaderTests {
        /// <summary>
        /// 'Save'#13#10'now' + ' please' joins to "Save\r\nnow please", and the second collection
        /// item leaves Width unset.
        /// </summary>
        const string Form =
            "object TestForm: TTestForm\r\n" +
            "  object Button1: TTestButton\r\n" +
            "    Caption = 'Save'#13#10'now' +\r\n      ' please'\r\n" +
            "    Font.Style = [fsBold, fsItalic]\r\n" +
            "    Font.Size = 12\r\n" +
            "    Items.Strings = (\r\n      'a'\r\n      'b c')\r\n" +
            "    Columns = <\r\n      item\r\n        FieldName = 'NDATE'\r\n        Width = 80\r\n      end\r\n" +
            "      item\r\n        FieldName = 'NSUM'\r\n      end>\r\n" +
            "    OnClick = Button1Click\r\n" +
            "  end\r\n" +
            "  object Button2: TTestButton\r\n    Buddy = Button1\r\n  end\r\n" +
            "end\r\n";

        [Fact]
        public void Form_text_becomes_owned_components_with_properties_and_events() {
            // The button's class must be registered so the reader finds it by name; the root is
            // passed in as an instance.
            Classes.RegisterClass(typeof(TTestButton));
            TTestForm f = new TTestForm(null);
            Classes.ReadComponentText(Form, f);
            Assert.Equal("TestForm", TComponentHelper.get_Name(f));
            Assert.Same(f, TComponentHelper.get_Owner(f.Button1));
            // FindComponent finds "button2" although the name is Button2.
            Assert.Same(f.Button2, TComponentHelper.FindComponent(f, "button2"));
            Assert.Equal("Save\r\nnow please", f.Button1.Caption);
            Assert.Equal(TTestFontStyles.fsBold | TTestFontStyles.fsItalic, f.Button1.Font.Style);
            Assert.Equal(12, f.Button1.Font.Size);
            Assert.Equal(new[] { "a", "b c" }, ((TStringList)f.Button1.Items).ToStringArray());
            Assert.Equal(2, f.Button1.Columns.Count);
            Assert.Equal("NSUM", ((TTestColumn)f.Button1.Columns.get_Items(1)).FieldName);
            Assert.Equal(80, ((TTestColumn)f.Button1.Columns.get_Items(0)).Width);
            Assert.Same(f.Button1, f.Button2.Buddy);
            f.Button1.OnClick(f.Button1);
            Assert.Equal(1, f.Clicks);

            // Written back and read into a new form, the tree comes out the same.
            TMemoryStream m = new TMemoryStream();
            // The writer's bytes are decoded as UTF-8 and read back as form text into a new, empty
            // form.
            new TWriter(m, 4096).WriteRootComponent(f);
            TTestForm g = new TTestForm(null);
            Classes.ReadComponentText(Encoding.UTF8.GetString(m.ToArray()), g);
            Assert.Equal(f.Button1.Caption, g.Button1.Caption);
            Assert.Equal(f.Button1.Font.Style, g.Button1.Font.Style);
            Assert.Equal("NSUM", ((TTestColumn)g.Button1.Columns.get_Items(1)).FieldName);
            Assert.Same(g.Button1, g.Button2.Buddy);
            // g.Clicks becomes 1 while f.Clicks stays 1, so the handler was bound to the new
            // form's method.
            g.Button1.OnClick(null);
            Assert.Equal(1, g.Clicks);
        }

        [Fact]
        public void A_missing_event_method_or_class_is_an_error() {
            // An OnClick naming a method the root lacks raises EReadError whose message includes
            // that name.
            EReadError e = Assert.Throws<EReadError>(() => Classes.ReadComponentText(
                "object F: TTestForm\r\n  object Button1: TTestButton\r\n    OnClick = NoSuchMethod\r\n  end\r\nend", new TTestForm(null)));
            Assert.Contains("NoSuchMethod", e.Message);
            // A class that was never registered raises EClassNotFound.
            Assert.Throws<EClassNotFound>(() => Classes.ReadComponentText(
                "object F: TTestForm\r\n  object X: TUnknownThing\r\n  end\r\nend", new TTestForm(null)));
        }
    }
}
