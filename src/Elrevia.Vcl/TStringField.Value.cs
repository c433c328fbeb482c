namespace Elrevia.Vcl
{
	public partial class TStringField
	{
		/// <summary>The field's text (Value of a string field is a string; empty while the field is null).</summary>
		public new string Value
		{
			get { return GetAsString(); }
			set { SetAsString(value); }
		}
	}
}
