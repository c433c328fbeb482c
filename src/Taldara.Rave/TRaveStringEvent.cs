// Source: <RvClass.pas>
namespace Taldara.Rave
{
	using Elrevia.Vcl;
	using Taldara.Rave.Units;

	// -----------------------------------------------------------------------------
	// TRaveStringEvent class
	// -----------------------------------------------------------------------------
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")]
	public partial class TRaveStringEvent 
		: Taldara.Rave.TRaveSimpleEvent
	{
		/// <summary>
		/// Passes FValue through DefineParam by reference using an object temporary. The result is
		/// cast back with as, so anything that is not a string comes back as null.
		/// </summary>
		public override void  DefineParams() 
		{
			object tmpFValue = FValue;
			DefineParam( ref tmpFValue);
			FValue = tmpFValue as string;
			return;
		}
	
		/// <summary>
		/// Declares the one parameter that DefineParams registers, passed by reference.
		/// </summary>
		public override string ParamSource() 
		{
			string Result = "var Value: string";
			return Result;
		}

		/// <summary>
		/// DoGetText writes this before Execute and reads it back afterwards.
		/// </summary>
		[System.ComponentModel.Browsable(true)] 
		public string Value
		{
			get
			{
				return FValue;
			}
			set 
			{
				FValue = value;
			}
		}				
	}
}
