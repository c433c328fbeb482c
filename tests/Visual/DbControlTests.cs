/*
 * Checks three data-aware controls against in-memory datasets. Names builds a one-column dataset,
 * appends each name and moves back to the first row. The navigator test clicks buttons and checks
 * that moves, edits and posts reach the dataset and that button enabling follows its state. The
 * edit test checks that TDBEdit follows the cursor and that a key press starts editing. The lookup
 * test checks that choosing a row in the drop-down list writes its key into the data field.
 */
using System;
using Elrevia.Vcl;
using Tests.DataCore;
using Xunit;

namespace VisualTests
{
    public class DbControlTests
    {
        /// <summary>
        /// Each name is appended and posted in turn, and the cursor ends on the first row.
        /// </summary>
        static MemDataSet Names(params string[] names)
        {
            MemDataSet ds = new MemDataSet();
            ds.FieldDefs.Add("NAME", TFieldType.ftString, 20);
            ds.Open();
            foreach (string name in names)
            {
                ds.Append();
                ds.FieldByName("NAME").AsString = name;
                ds.Post();
            }
            ds.First();
            return ds;
        }

        [Fact]
        public void NavigatorButtonsMoveAndPostTheDataSet()
        {
            MemDataSet ds = Names("Ana", "Bia", "Caio");
            TForm form = new TForm(null);
            TDBNavigator nav = new TDBNavigator(form);
            nav.Parent = form;
            nav.DataSource = new TDataSource(form) { DataSet = ds };
            // Buttons is indexed by the TNavigateBtn value.
            TNavButton next = nav.Buttons[(int)TNavigateBtn.nbNext], post = nav.Buttons[(int)TNavigateBtn.nbPost];

            next.Click();
            Assert.Equal("Bia", ds.FieldByName("NAME").AsString);
            nav.Buttons[(int)TNavigateBtn.nbLast].Click();
            Assert.Equal("Caio", ds.FieldByName("NAME").AsString);
            // On the last record Next is disabled, and Post stays disabled while the dataset
            // browses.
            Assert.False(next.Enabled);
            Assert.False(post.Enabled);

            // Edit puts the dataset into edit state, which enables Post.
            nav.Buttons[(int)TNavigateBtn.nbEdit].Click();
            Assert.True(post.Enabled);
            ds.FieldByName("NAME").AsString = "Davi";
            post.Click();
            Assert.Equal(TDataSetState.dsBrowse, ds.State);
            nav.Buttons[(int)TNavigateBtn.nbFirst].Click();
            Assert.Equal("Ana", ds.FieldByName("NAME").AsString);
            // Last now shows "Davi", so the post replaced "Caio" rather than adding a row.
            ds.Last();
            Assert.Equal("Davi", ds.FieldByName("NAME").AsString);
            form.Release();
        }

        [Fact]
        public void DBEditShowsAndEditsItsField()
        {
            MemDataSet ds = Names("Ana", "Bia");
            TForm form = new TForm(null);
            TDBEdit edit = new TDBEdit(form);
            edit.Parent = form;
            edit.DataSource = new TDataSource(form) { DataSet = ds };
            edit.DataField = "NAME";
            Assert.Equal("Ana", edit.Text);
            ds.Next();
            Assert.Equal("Bia", edit.Text);

            char key = 'E';
            // A typed character puts the dataset into edit state and leaves the window writable.
            edit.KeyPress(ref key);
            Assert.Equal(TDataSetState.dsEdit, ds.State);
            Assert.False(edit.Window is System.Windows.Forms.TextBox box && box.ReadOnly);
            // Text set on the control reaches the field once the dataset posts.
            edit.Text = "Eva";
            ds.Post();
            Assert.Equal("Eva", ds.FieldByName("NAME").AsString);
            ds.First();
            // Going back to the first record puts its value in the control again.
            Assert.Equal("Ana", edit.Text);
            form.Release();
        }

        [Fact]
        public void LookupComboBoxWritesTheChosenKeyToItsField()
        {
            // The list holds IDs 10, 20 and 30 with names "N10" to "N30"; the data row points at
            // ID 10.
            MemDataSet list = new MemDataSet();
            list.FieldDefs.Add("ID", TFieldType.ftInteger, 0);
            list.FieldDefs.Add("NAME", TFieldType.ftString, 20);
            list.Open();
            foreach (int id in new[] { 10, 20, 30 })
            {
                list.Append();
                list.FieldByName("ID").AsInteger = id;
                list.FieldByName("NAME").AsString = "N" + id;
                list.Post();
            }
            MemDataSet data = new MemDataSet();
            data.FieldDefs.Add("REF", TFieldType.ftInteger, 0);
            data.Open();
            data.Append();
            data.FieldByName("REF").AsInteger = 10;
            data.Post();
            TForm form = new TForm(null);
            TDBLookupComboBox combo = new TDBLookupComboBox(form);
            combo.Parent = form;
            combo.DataSource = new TDataSource(form) { DataSet = data };
            combo.DataField = "REF";
            combo.ListSource = new TDataSource(form) { DataSet = list };
            combo.ListField = "NAME";
            combo.KeyField = "ID";
            // The combo shows the ListField value of the row whose KeyField matches REF: 10 gives
            // "N10".
            Assert.Equal("N10", combo.Text);

            bool closed = false;
            combo.OnCloseUp = sender => closed = true;
            combo.DropDown();
            // 40 is the Windows key code for the Down arrow, which moves the selection from 10 to
            // 20.
            ushort down = 40;
            combo.KeyDown(ref down, 0);
            char enter = '\r';
            // Enter closes the list, fires OnCloseUp and writes key 20 into REF, so the text
            // becomes "N20".
            combo.KeyPress(ref enter);
            Assert.True(closed);
            Assert.False(combo.ListVisible);
            Assert.Equal(20, data.FieldByName("REF").AsInteger);
            Assert.Equal("N20", combo.Text);
            form.Release();
        }
    }
}
