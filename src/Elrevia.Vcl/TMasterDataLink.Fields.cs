using System;
using System.Collections.Generic;

namespace Elrevia.Vcl
{
	/// <summary>The state of a master link: the detail dataset, the master fields it follows and its handlers.</summary>
	public partial class TMasterDataLink
	{
		internal TDataSet FDataSet;
		internal TObjectList FFields;
		internal string FFieldNames = "";
		internal TNotifyEvent FOnMasterChange;
		internal TNotifyEvent FOnMasterDisable;
	}
}
