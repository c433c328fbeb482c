/*
 * The owner constructor only passes the owner to the base form, and the static constructor first
 * forces the untImporta unit's class constructor to run.
 */
namespace untImporta
{
	using Elrevia.Delphi;
	
	using Elrevia.Vcl;
	
	[TUnitName("untImporta")]
	public partial class TfrmImporta : Elrevia.Vcl.TForm
	{
		static TfrmImporta()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untImporta.Units.untImporta).TypeHandle);
		}

		#region Generated Code
		public TfrmImporta(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		#endregion Generated Code
	}
}
