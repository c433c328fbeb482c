/*
 * Tests the Lookup program's search. A number typed into edNaklID followed by Button1Click fills
 * static texts from the matching invoice, and a failure shows a message box instead. Message reads
 * such a box with a timer that fires inside the box's modal loop: it takes the box's text by
 * reflection and closes the box so that the click returns.
 */
extern alias Lookup;

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;
using TForm1 = Lookup::Unit1.TForm1;

namespace Tests.Programs
{
	/// <summary>015 (Lookup) through its form on the local BIBL database (scripts/database.sh).</summary>
	public class LookupTests
	{
		/// <summary>Runs Click, closes the message box it shows and gives the box's text.</summary>
		internal static string Message(Action Click)
		{
			string text = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					// Iterates over a copy, because closing a box changes Application.OpenForms.
					foreach (Form box in new List<Form>(ToList(Application.OpenForms)))
					{
						if (box.Modal)
						{
							timer.Stop();
							// Walks the box's class chain up to Form and keeps the first string
							// field met, taken as the message text.
							for (Type t = box.GetType(); t != typeof(Form); t = t.BaseType)
							{
								foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
								{
									if (f.FieldType == typeof(string) && text == null)
									{
										text = (string)f.GetValue(box);
									}
								}
							}
							box.Close();
						}
					}
				};
				timer.Start();
				// Click blocks in the box's modal loop until the timer closes the box. If no modal
				// form appears, text stays null.
				Click();
			}
			return text;
		}

		static List<Form> ToList(FormCollection Forms)
		{
			List<Form> list = new List<Form>();
			foreach (Form f in Forms)
			{
				list.Add(f);
			}
			return list;
		}

		[Fact]
		public void TypedNumberFindsTheInvoice()
		{
			using (TForm1 form = new TForm1(null))
			{
				form.edNaklID.Text = "2";
				form.Button1Click(form.Button1);
				// Expected texts are built with SysUtils formatting, so they follow the current
				// locale settings.
				Assert.Equal(SysUtils.DateTimeToStr(SysUtils.EncodeDate(2004, 3, 15)), form.stDate.Caption);
				Assert.Equal("Питер-Книга", form.stName.Caption);
				Assert.Equal(SysUtils.FloatToStrF(1081, TFloatFormat.ffNumber, 10, 2), form.stSum.Caption);
				Assert.Equal(SysUtils.FloatToStrF(500, TFloatFormat.ffNumber, 10, 2), form.stPayed.Caption);
			}
		}

		[Fact]
		public void MissingNumberAndClosedTableAreReported()
		{
			using (TForm1 form = new TForm1(null))
			{
				form.edNaklID.Text = "99";
				Assert.Equal("Нет накладной с номером 99", Message(() => form.Button1Click(form.Button1)));
				// With the table closed the search cannot run, and a different message is
				// expected.
				form.NAKLS.Close();
				Assert.Equal("Поиск не проведен", Message(() => form.Button1Click(form.Button1)));
			}
		}
	}
}
