/*
 * Checks TForm behaviour through a test form whose controls and handlers are set up when it is
 * constructed. The tests cover controls and handlers bound by name, painting through a control's
 * window, ShowModal's result, the order and count of OnShow and OnActivate, and how exceptions
 * from event handlers reach Application.OnException while the program goes on. The tests that set
 * OnException clear it again in finally because the Application object is shared.
 */
using System;
using System.ComponentModel;
using Elrevia.Vcl;
using Xunit;

namespace VisualTests
{
    /// <summary>
    /// Once constructed, these fields hold the panel, button, label and popup menu, and FormCreate
    /// has run.
    /// </summary>
    public class TTestForm : TForm
    {
        public TPanel Panel1;
        public TButton Button1;
        public TLabel Label1;
        public TPopupMenu PopupMenu1;
        public TMenuItem N1;
        /// <summary>
        /// Each counter goes up in the handler of the same name, so the tests can count calls.
        /// </summary>
        public int Created, ButtonClicks, MenuClicks;

        public TTestForm(Component AOwner) : base(AOwner)
        {
        }

        public void FormCreate(object Sender) { Created++; }
        public void Button1Click(object Sender) { ButtonClicks++; }
        public void N1Click(object Sender) { MenuClicks++; }
    }

    public class FormTests
    {
        [Fact]
        public void FormFileBuildsControlsAndBindsHandlersByName()
        {
            TTestForm form = new TTestForm(null);
            // Construction alone runs FormCreate exactly once.
            Assert.Equal(1, form.Created);
            Assert.Equal("Test form", form.Caption);
            Assert.Same(form.Panel1, form.Button1.Parent);
            Assert.Same(form.PopupMenu1, form.Panel1.PopupMenu);
            Assert.Equal(300, form.Panel1.Width);
            Assert.Equal("Hello", form.Label1.Caption);
            form.Show();
            form.Button1.PerformClick();
            // The menu item is clicked through its underlying MenuItem.
            form.N1.MenuItem.PerformClick();
            Assert.Equal(1, form.ButtonClicks);
            Assert.Equal(1, form.MenuClicks);
            Assert.Same(form.N1, form.PopupMenu1.Items[0]);
            form.Close();
        }

        [Fact]
        public void GraphicControlPaintsThroughItsWindow()
        {
            TTestForm form = new TTestForm(null);
            TPaintBox box = new TPaintBox(form);
            int paints = 0;
            box.Parent = form;
            box.OnPaint = delegate { paints++; };
            form.Show();
            // Repaint runs after Show, once the box has a window to paint.
            box.Repaint();
            Assert.True(paints > 0);
            form.Close();
        }

        [Fact]
        public void ShowModalReturnsModalResultOfButtonPressed()
        {
            TTestForm form = new TTestForm(null);
            // BeginInvoke queues the click, so it runs inside ShowModal's message loop; the
            // button's click closes the form with mrOk.
            form.OnShow = delegate { form.Window.BeginInvoke(new Action(form.Button1.PerformClick)); };
            Assert.Equal(Elrevia.Vcl.Units.Controls.mrOk, form.ShowModal());
            Assert.Equal(1, form.ButtonClicks);
        }

        [Fact]
        public void ShowRunsOnShowAndOnActivateOnceBeforeItReturns()
        {
            TTestForm form = new TTestForm(null);
            string events = "";
            form.OnShow = delegate { events += "show "; };
            form.OnActivate = delegate { events += "activate "; };
            form.Show();
            Assert.Equal("show activate ", events);
            // Pumping messages and freeing the form do not fire OnShow or OnActivate again.
            System.Windows.Forms.Application.DoEvents();
            form.Free();
            Assert.Equal("show activate ", events);
        }

        [Fact]
        public void ExceptionInOnShowOrOnActivateGoesToOnException()
        {
            TApplication application = Elrevia.Vcl.Units.Forms.Application;
            string caught = "";
            application.OnException = (sender, e) => caught += e.Message + " ";
            try
            {
                TTestForm form = new TTestForm(null);
                form.OnShow = delegate { throw new InvalidOperationException("show"); };
                form.OnActivate = delegate { throw new InvalidOperationException("activate"); };
                // Both exceptions reach OnException in order, and Show still returns.
                form.Show();
                form.Free();
                Assert.Equal("show activate ", caught);
            }
            finally
            {
                application.OnException = null;
            }
        }

        [Fact]
        public void ListViewColumnsAndItemsAreOnItsWindow()
        {
            TTestForm form = new TTestForm(null);
            TListView list = new TListView(form);
            list.Parent = form;
            list.ViewStyle = TViewStyle.vsReport;
            ((TListColumn)list.Columns.Add()).Caption = "Code";
            ((TListColumn)list.Columns.Add()).Caption = "Name";
            TListItem item = list.Items.Add();
            item.Caption = "P1";
            item.SubItems.Add("SHIRT");
            form.Show();
            // In the WinForms ListView, SubItems[0] is the item's own caption, so "SHIRT" is at 1
            // there but at 0 in the TListItem.
            var view = (System.Windows.Forms.ListView)list.Window;
            Assert.Equal(new[] { "Code", "Name" }, new[] { view.Columns[0].Text, view.Columns[1].Text });
            Assert.Equal(new[] { "P1", "SHIRT" }, new[] { view.Items[0].SubItems[0].Text, view.Items[0].SubItems[1].Text });
            Assert.Equal("SHIRT", list.Items[0].SubItems[0]);
            form.Free();
        }

        [Fact]
        public void ExceptionInAHandlerGoesToOnExceptionAndTheProgramGoesOn()
        {
            TApplication application = Elrevia.Vcl.Units.Forms.Application;
            Exception caught = null;
            application.OnException = (sender, e) => caught = e;
            try
            {
                TTestForm form = new TTestForm(null);
                TPaintBox box = new TPaintBox(form);
                box.Parent = form;
                box.OnPaint = delegate { throw new InvalidOperationException("bad"); };
                form.Show();
                // An exception from a paint handler goes to OnException, and Close still runs
                // afterwards.
                box.Repaint();
                form.Close();
                Assert.Equal("bad", caught.Message);
            }
            finally
            {
                application.OnException = null;
            }
        }
    }
}
