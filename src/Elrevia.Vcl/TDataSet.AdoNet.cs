namespace Elrevia.Vcl
{
	/// <summary>The members of TDataSet that 001's ADONETDb connectors call or override.</summary>
	public partial class TDataSet
	{
		/// <summary>The master/detail link fields, for callers that pass object lists (the data packet writer).</summary>
		public virtual void GetDetailLinkFields(TObjectList MasterFields, TObjectList DetailFields)
		{
			GetDetailLinkFields((TList)MasterFields, (TList)DetailFields);
		}
	}
}
