namespace Elrevia.Vcl
{
	/// <summary>The texts a boolean field shows for false and true (DisplayValues "False;True").</summary>
	public partial class TBooleanField
	{
		internal string[] FTextValues = new string[2];
		internal string FDisplayValues = "";
	}
}
