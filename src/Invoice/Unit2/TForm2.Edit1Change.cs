using Elrevia.Vcl.Units;

namespace Unit2
{
	public partial class TForm2
	{
		/// <summary>
		/// Edit1's change handler (FormShow runs it once too): Quan follows the quantity typed in
		/// Edit1, 0 while the text is not a whole number.
		/// </summary>
		public void Edit1Change(object Sender)
		{
			Quan = SysUtils.StrToIntDef(Edit1.Text, 0);
		}
	}
}
