namespace Elrevia.Vcl
{
	/// <summary>The BCD and SQL timestamp forms of a field's value.</summary>
	public partial class TField
	{
		protected internal virtual TBcd GetAsBCD()
		{
			AccessError("BCD");
			return TBcd.Empty();
		}

		protected internal virtual void SetAsBCD(TBcd Value)
		{
			AccessError("BCD");
		}

		protected internal virtual TSQLTimeStamp GetAsSqlTimeStamp()
		{
			return new TSQLTimeStamp(GetAsDateTime());
		}

		protected internal virtual void SetAsSQLTimeStamp(TSQLTimeStamp Value)
		{
			SetAsDateTime((Elrevia.Delphi.TDateTime)Value);
		}

		public TBcd AsBCD { get { return GetAsBCD(); } set { SetAsBCD(value); } }
		public TBcd AsFMTBCD { get { return GetAsBCD(); } set { SetAsBCD(value); } }
		public TSQLTimeStamp AsSQLTimeStamp { get { return GetAsSqlTimeStamp(); } set { SetAsSQLTimeStamp(value); } }

		/// <summary>The class-side IsBlob of the field classes: true for the blob field classes.</summary>
		public static string ClassName(BlobField Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		public class BlobField : Elrevia.Delphi.b
		{
			public virtual bool IsBlob()
			{
				return false;
			}
		}
	}
}
