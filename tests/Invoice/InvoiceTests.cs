/*
 * Exercises the invoice program against the local database. MainForm builds the main form and
 * registers it as the unit's global form. Each test then drives the form's NAKLS invoice dataset
 * and Move line dataset directly, and checks the results through the form's fields or through
 * Count, a parameterised query on the "Nakl" alias. Rows a test adds are deleted through the form.
 * Modal dialogs are handled by WhenShown timers, which must be started before the call that opens
 * the dialog, because their ticks fire from that dialog's modal message loop.
 */
using System;
using System.Drawing;
using Elrevia.Vcl;
using Xunit;

namespace Tests.Invoice
{
	/// <summary>
	/// The invoice program (007 + 008) through its own forms on the local BIBL database
	/// (scripts/database.sh creates it): invoice 1 is settled, invoice 2 is not. Rows a test adds
	/// are deleted again.
	/// </summary>
	public class InvoiceTests
	{
		static fmNaklsU.TfmNakls MainForm()
		{
			fmNaklsU.TfmNakls form = new fmNaklsU.TfmNakls(null);
			// Stores the instance in the unit-level fmNakls variable, so any code that reaches the
			// form through that variable sees this test's form.
			fmNaklsU.Units.fmNaklsU.fmNakls = form;
			return form;
		}

		/// <summary>
		/// Runs Sql on the Nakl alias with its ID parameter bound to Id and returns the first
		/// column of the first row as an integer. The Sql text must name a parameter ID.
		/// </summary>
		static int Count(string Sql, int Id)
		{
			TQuery q = new TQuery(null);
			q.DatabaseName = "Nakl";
			q.SQL.Text = Sql;
			q.ParamByName("ID").Value = Id;
			q.Open();
			int result = q.Fields[0].AsInteger;
			q.Close();
			return result;
		}

		/// <summary>Appends an invoice of firm 3 through the main form and gives its number.</summary>
		static int AddInvoice(fmNaklsU.TfmNakls form)
		{
			form.NAKLS.Append();
			form.NAKLSNDate.AsDateTime = new DateTime(2004, 4, 1);
			form.NAKLSNType.AsInteger = 1;
			form.NAKLSNFirm.AsInteger = 3;
			form.NAKLSNCoeff.AsFloat = 1.1;
			form.NAKLS.Post();
			// The number is read after Post, from the record that is current once the row is
			// posted.
			return form.NAKLSNaklId.AsInteger;
		}

		/// <summary>
		/// Appends a line to Move, which follows whichever invoice NAKLS has current. The invoice
		/// must therefore be posted and current before its lines are added, as
		/// DeletingAnInvoiceDeletesItsLinesFirst checks through the MOVES count for that invoice.
		/// </summary>
		static void AddLine(fmNaklsU.TfmNakls form, int Book, int Quan)
		{
			form.Move.Append();
			form.MoveMBook.AsInteger = Book;
			form.MoveMQuan.AsInteger = Quan;
			form.Move.Post();
		}

		[Fact]
		public void InvoicesShowFirmTypeAndTheirLinesWithBookNames()
		{
			using (fmNaklsU.TfmNakls form = MainForm())
			{
				form.NAKLS.First();
				Assert.Equal("Книжный мир", form.NAKLSFirm.AsString);
				Assert.Equal("Реализация", form.NAKLSType.AsString);
				// Move shows only the current invoice's lines: two for invoice 1 here, and two
				// again for invoice 2 after Next.
				Assert.Equal(2, form.Move.RecordCount);
				// Moves to the line whose MBOOK is 1, so that MoveName's lookup text can be
				// checked for a known book.
				form.Move.Locate("MBOOK", 1, 0);
				Assert.Equal("Delphi 7. Самоучитель/ Фаронов В. В./Питер", form.MoveName.DisplayText);
				form.NAKLS.Next();
				Assert.Equal("Питер-Книга", form.NAKLSFirm.AsString);
				Assert.Equal(2, form.Move.RecordCount);
				// Confirms that the detail rows now belong to invoice 2 and were not left on
				// invoice 1.
				Assert.Equal(2, form.MoveNaklID.AsInteger);
			}
		}

		[Fact]
		public void SettledInvoiceIsDrawnGreyWithWhiteText()
		{
			using (fmNaklsU.TfmNakls form = MainForm())
			using (Bitmap bitmap = new Bitmap(400, 60))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				TCanvas canvas = form.DBGrid1.Canvas;
				// Points the grid's canvas at an off-screen bitmap, so the draw handler paints
				// into pixels the test can read back.
				canvas.Graphics = graphics;
				TRect cell = new TRect(0, 0, 200, 20);
				form.NAKLS.First();
				// Draws column 3 for the settled first invoice. The handler must set a grey brush
				// and a white font and fill the cell; pixel (1,1) lies inside the cell rectangle,
				// so it shows the fill.
				form.DBGrid1DrawColumnCell(form.DBGrid1, cell, 3, form.DBGrid1.Columns[3], 0);
				Assert.Equal(0x808080, (int)canvas.Brush.Color);
				Assert.Equal(0xffffff, (int)canvas.Font.Color);
				Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), bitmap.GetPixel(1, 1).ToArgb());

				// Resets the brush to white, so the unsettled invoice's check sees whether the
				// handler leaves the brush alone rather than the grey left over from the first
				// call.
				canvas.Brush.Color = (TColor)0xffffff;
				form.NAKLS.Next();
				form.DBGrid1DrawColumnCell(form.DBGrid1, new TRect(0, 30, 200, 50), 3, form.DBGrid1.Columns[3], 0);
				Assert.Equal(0xffffff, (int)canvas.Brush.Color);
				// Detaches the canvas from the Graphics before the using block disposes it.
				canvas.Graphics = null;
			}
		}

		[Fact]
		public void DeletingAnInvoiceDeletesItsLinesFirst()
		{
			using (fmNaklsU.TfmNakls form = MainForm())
			{
				int id = AddInvoice(form);
				AddLine(form, 1, 2);
				AddLine(form, 4, 1);
				// Both lines are stored under the new invoice before it is deleted.
				Assert.Equal(2, Count("SELECT COUNT(*) FROM MOVES WHERE NAKLID = :ID", id));
				form.Move.First();
				form.NAKLS.Delete();
				// After the invoice is deleted, no line for it may remain in MOVES, and its NAKLS
				// row must also be gone.
				Assert.Equal(0, Count("SELECT COUNT(*) FROM MOVES WHERE NAKLID = :ID", id));
				Assert.Equal(0, Count("SELECT COUNT(*) FROM NAKLS WHERE NAKLID = :ID", id));
			}
		}

		/// <summary>Runs Action once, from the message loop of the modal form that is showing when Form gives one.</summary>
		static System.Windows.Forms.Timer WhenShown(Func<TCustomForm> Form, Action<TCustomForm> Action)
		{
			// Polls every 100 ms. Ticks run only while a message loop is pumping, such as the loop
			// of a modal dialog, so Action runs inside that loop.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				TCustomForm form = Form();
				// Form() can return null before the dialog exists, and a form that exists but is
				// not shown modally is skipped until it is.
				if (form != null && form.Modal)
				{
					// Stopped before Action, so a tick that fires while Action is still running or
					// closing the form cannot run Action a second time.
					timer.Stop();
					Action(form);
				}
			};
			timer.Start();
			// Returned so the caller disposes it; a timer whose form never appears would otherwise
			// keep ticking.
			return timer;
		}

		[Fact]
		public void CatalogueEditButtonOpensTheQuantityDialog()
		{
			using (fmNaklsU.TfmNakls form = MainForm())
			{
				form.NAKLS.First();
				string publisher = null, book = null, quantity = null, price = null;
				int quan = -1;
				// The two timers nest. N1Click opens the catalogue (Form1), whose action clicks
				// the edit button, and that click opens the quantity dialog (Form2) modally.
				// Form2's timer then fires from that inner loop.
				using (WhenShown(() => Unit2.Units.Unit2.Form2, f =>
				{
					Unit2.TForm2 dialog = (Unit2.TForm2)f;
					book = dialog.Label1.Caption;
					quantity = dialog.Edit1.Text;
					price = dialog.StaticText1.Caption;
					quan = dialog.Quan;
					// A ModalResult of 2 ends the dialog's modal loop, which returns control to
					// the catalogue's action.
					dialog.ModalResult = 2;
				}))
				using (WhenShown(() => Unit1.Units.Unit1.Form1, f =>
				{
					Unit1.TForm1 catalogue = (Unit1.TForm1)f;
					catalogue.tbBOOKS.Locate("BOOKID", 1, 0);
					publisher = catalogue.tbBOOKSBPublish.DisplayText;
					catalogue.DBGrid1EditButtonClick(catalogue.DBGrid1);
					catalogue.ModalResult = 2;
				}))
				{
					// Blocks in the catalogue's modal loop until both timers have closed their
					// forms.
					form.N1Click(form.N1);
				}
				Assert.Equal("Delphi 7. Самоучитель /Фаронов В. В. /Питер", publisher);
				Assert.Equal("Delphi 7. Самоучитель", book);
				Assert.Equal("12", quantity);
				Assert.Equal(12, quan);
				// The price caption shows the calculation 165.00 * 1.2 = 198.00, not just the
				// result.
				Assert.Equal("165.00 * 1.2 = 198.00", price);
			}
		}

		[Fact]
		public void AddedInvoiceAndLineAreThereAfterARestart()
		{
			int id;
			using (fmNaklsU.TfmNakls form = MainForm())
			{
				id = AddInvoice(form);
				AddLine(form, 2, 3);
				// The sum is stored by a separate Edit/Post on the invoice after its line has been
				// added.
				form.NAKLS.Edit();
				form.NAKLSNSum.AsFloat = 330;
				form.NAKLS.Post();
			}
			// A new form reopens its datasets, so these checks read what was stored rather than
			// cached rows.
			using (fmNaklsU.TfmNakls form = MainForm())
			{
				Assert.True(form.NAKLS.Locate("NAKLID", id, 0));
				Assert.Equal(330, form.NAKLSNSum.AsFloat);
				Assert.Equal("Учебная литература", form.NAKLSFirm.AsString);
				Assert.Equal(1, form.Move.RecordCount);
				Assert.Equal(3, form.MoveMQuan.AsInteger);
				Assert.Equal("Базы данных. Учебный курс/ Карпова Т. С./Питер", form.MoveName.DisplayText);
				// Deletes the invoice from the restarted form, so the database is left as it was
				// found.
				form.NAKLS.Delete();
			}
		}

		/// <summary>Picks Item from the drop-down of the grid's lookup column Index.</summary>
		static void PickInGrid(TDBGrid Grid, int Index, string Item)
		{
			// Selecting the column and entering edit mode makes the grid create its in-place
			// editor. The esPickList check confirms the column offers a drop-down.
			Grid.SelectedIndex = Index;
			Grid.EditorMode = true;
			TDBGridInplaceEdit editor = (TDBGridInplaceEdit)Grid.InplaceEditor;
			Assert.Equal(TEditStyle.esPickList, editor.EditStyle);
			editor.DropDown();
			editor.FPickList.SelectedItem = Item;
			// CloseUp(true) accepts the selected item, which writes it to the column's field.
			editor.CloseUp(true);
		}

		[Fact]
		public void InvoiceAddedInTheGridTakesFirmAndTypeFromTheirDropDowns()
		{
			using (fmNaklsU.TfmNakls form = MainForm())
			{
				// Shown so that the grid can create an in-place editor.
				form.Show();
				form.NAKLS.Append();
				form.NAKLSNDate.AsDateTime = new DateTime(2004, 4, 2);
				form.NAKLSNCoeff.AsFloat = 1.1;
				// Column 3 is picked by firm name and column 2 by type name. After Post, the key
				// fields must hold 3 and 2.
				PickInGrid(form.DBGrid1, 3, "Учебная литература");
				PickInGrid(form.DBGrid1, 2, "Реализация");
				form.NAKLS.Post();
				Assert.Equal(3, form.NAKLSNFirm.AsInteger);
				Assert.Equal(2, form.NAKLSNType.AsInteger);
				Assert.Equal("Учебная литература", form.NAKLSFirm.AsString);
				form.NAKLS.Delete();
				form.Close();
			}
		}

		[Fact]
		public void LineForAMissingBookIsRefusedAndNothingIsStored()
		{
			using (fmNaklsU.TfmNakls form = MainForm())
			{
				form.NAKLS.First();
				int lines = form.Move.RecordCount;
				form.Move.Append();
				form.MoveMBook.AsInteger = 999;
				// Book 999 is not in the catalogue, so Post must throw and leave the dataset in
				// insert mode. Cancel is then needed to drop the pending row.
				Assert.ThrowsAny<Exception>(() => form.Move.Post());
				Assert.Equal(TDataSetState.dsInsert, form.Move.State);
				form.Move.Cancel();
				Assert.Equal(lines, form.Move.RecordCount);
				// The database must hold the same line count as the dataset, so nothing reached
				// MOVES.
				Assert.Equal(lines, Count("SELECT COUNT(*) FROM MOVES WHERE NAKLID = :ID", 1));
			}
		}
	}
}
