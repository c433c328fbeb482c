using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using WinForm;

namespace Sellaro.Units
{
	public sealed class Sellaro
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for clipboard and dialogs.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// The form is made for the Russian locale, with the rouble sign "р" that its price parse
			// strips (Mono's ru-RU writes "₽").
			Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ru-RU");
			Elrevia.Vcl.Units.SysUtils.CurrencyString = "р";
			Application.Run(new TWinForm());
		}
	}
}
