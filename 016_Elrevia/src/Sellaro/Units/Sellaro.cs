using System;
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
			Application.Run(new TWinForm());
		}
	}
}
