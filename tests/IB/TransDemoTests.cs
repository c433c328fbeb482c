extern alias TransDemo;

using System;
using System.Reflection;
using System.Windows.Forms;
using Elrevia.Vcl;
using Xunit;
using TForm1 = TransDemo::Unit1.TForm1;

namespace Tests.IB
{
	/// <summary>019 (TransDemo) through its form: accounts 1-3 in DEB and CRED.</summary>
	public class TransDemoTests
	{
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
