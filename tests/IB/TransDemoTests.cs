extern alias TransDemo;

using System;
using System.Reflection;
using System.Windows.Forms;
using Elrevia.Vcl;
using Tests.SqlAdo;
using Xunit;
using TForm1 = TransDemo::Unit1.TForm1;

namespace Tests.IB
{
	/// <summary>019 (TransDemo) through its form: accounts 1-3 in DEB and CRED.</summary>
	public class TransDemoTests
	{
		/// <summary>Runs a program's Main; once its loop runs, Edit runs and the main form is closed as its window's close request closes it.</summary>
		internal static void RunAndClose(Action Main, Action Edit)
		{
			Exception failure = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					timer.Stop();
					try { Edit(); } catch (Exception e) { failure = e; }
					Elrevia.Vcl.Units.Forms.Application.MainForm.Close();
				};
				timer.Start();
				Main();
			}
			if (failure != null) throw failure;
		}

		static void PostDeb3(TIBTransactionAction DefaultAction)
		{
			RunAndClose(TransDemo::TransDemo.Units.TransDemo.Main, delegate
			{
				TForm1 form = TransDemo::Unit1.Units.Unit1.Form1;
				form.IBTransaction1.DefaultAction = DefaultAction;
				form.DEB.Locate("NCOUNT", 3, 0);
				form.DEB.Edit();
				form.DEBSUMM.AsFloat = 450;
				form.DEB.Post();
			});
		}

		/// <summary>The transaction ends with the program: its default action (commit) keeps the posted edit.</summary>
		[Fact]
		public void PostedEditIsKeptWhenTheProgramCloses()
		{
			try
			{
				PostDeb3(TIBTransactionAction.TACommit);
				Assert.Equal(1, DbExpressTests.Count("select count(*) from DEB where NCOUNT = 3 and SUMM = 450"));
			}
			finally
			{
				DbExpressTests.Exec("update DEB set SUMM = 400 where NCOUNT = 3");
			}
		}

		[Fact]
		public void RollbackDefaultDropsThePostedEditWhenTheProgramCloses()
		{
			PostDeb3(TIBTransactionAction.TARollback);
			Assert.Equal(1, DbExpressTests.Count("select count(*) from DEB where NCOUNT = 3 and SUMM = 400"));
		}

		[Fact]
		public void GridsShowDebAndCredInOneTransaction()
		{
			using (TForm1 form = new TForm1(null))
			{
				Assert.Same(form.DEB.Transaction, form.CRED.Transaction);
				Assert.True(form.IBTransaction1.InTransaction);
				Assert.Equal(3, form.DEB.RecordCount);
				Assert.Equal(1000.0, form.DEBSUMM.AsFloat);
				Assert.Equal(3, form.CRED.RecordCount);
				form.CRED.Next();
				Assert.Equal(300.0, form.CREDSUMM.AsFloat);
			}
		}

		/// <summary>Tab on the grid and on its cell editor (dgTabs): the message loop's key handling moves to the next column, the focus stays.</summary>
		[Fact]
		public void TabInTheGridMovesToTheNextColumn()
		{
			using (TForm1 form = new TForm1(null))
			{
				form.Show();
				form.DBGrid1.SetFocus();
				Tab(form.DBGrid1.Window);
				Assert.Equal(1, form.DBGrid1.SelectedIndex);
				form.DBGrid1.EditorMode = true;
				Tab(form.DBGrid1.InplaceEditor.Window);
				Assert.Equal(0, form.DBGrid1.SelectedIndex);
				Assert.Equal(2, form.DEBNCOUNT.AsInteger);
				Assert.True(form.DBGrid1.Focused() || form.DBGrid1.InplaceEditor.Focused());
			}
		}

		/// <summary>A Tab key-down as the message loop hands it on: the control's pre-processing first, then its window.</summary>
		static void Tab(Control Window)
		{
			Message m = Message.Create(Window.Handle, 0x100 /*WM_KEYDOWN*/, (IntPtr)Keys.Tab, IntPtr.Zero);
			if (Window.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
				typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, new object[] { m });
		}

		/// <summary>The window's activation (WinForms Activated) reaches FormActivate through the form file's OnActivate.</summary>
		[Fact]
		public void ActivatingTheFormFocusesTheSpinEdit()
		{
			using (TForm1 form = new TForm1(null))
			{
				form.Show();
				form.Button1.SetFocus();
				Assert.False(form.SpinEdit1.Focused());
				typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Window, new object[] { EventArgs.Empty });
				Assert.True(form.SpinEdit1.Focused());
			}
		}
	}
}
