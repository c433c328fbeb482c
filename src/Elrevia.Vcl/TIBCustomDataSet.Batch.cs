using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	public partial class TIBCustomDataSet
	{
		/// <summary>Runs SelectSQL once for each set of parameters the input object reads.</summary>
		protected internal void InternalBatchInput(TIBBatchInput InputObject)
		{
			InternalPrepare();
			InputObject.Columns = FQSelect.Params;
			InputObject.ReadyFile();
			while (InputObject.ReadParameters())
			{
				FQSelect.ExecQuery();
				FQSelect.Close();
			}
		}

		/// <summary>Runs SelectSQL and hands each row to the output object as Columns, until it says stop.</summary>
		protected internal void InternalBatchOutput(TIBBatchOutput OutputObject)
		{
			InternalPrepare();
			InternalSetParamsFromCursor();
			FQSelect.ExecQuery();
			try
			{
				TIBXSQLDA columns = new TIBXSQLDA();
				for (int i = 0; i < FQSelect.FReader.FieldCount; i++)
				{
					columns.FVars.Add(new TIBXSQLVAR(FQSelect.FReader.GetName(i)));
				}
				OutputObject.Columns = columns;
				OutputObject.ReadyFile();
				for (bool go = true; go && !FQSelect.Eof; FQSelect.Next())
				{
					for (int i = 0; i < columns.Count; i++)
					{
						columns[i].Value = FQSelect.FieldValue(i);
					}
					go = OutputObject.WriteColumns();
				}
			}
			finally
			{
				FQSelect.Close();
			}
		}
	}
}
