using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>The step of ApplyUpdates each provider does its own way.</summary>
	public abstract partial class TCustomProvider
	{
		[return: OleVariant]
		protected internal abstract object InternalApplyUpdates([System.Runtime.InteropServices.In, OleVariant] object Delta, int MaxErrors, out int ErrorCount);
	}
}
