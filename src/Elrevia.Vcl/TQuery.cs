using System.ComponentModel;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl
{
	/// <summary>
	/// An SQL statement on the database: Open runs a SELECT and shows its rows (read only),
	/// ExecSQL runs any other statement. Its :name parameters come from Params, or for a name
	/// Params leaves unset, from the same-named field of DataSource's dataset.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBTables")]
	public class TQuery : TBDEDataSet
	{
		internal TStringList FSQL = new TStringList();
		internal TParams FParams;
		internal int FRowsAffected = -1;

		public TQuery(Component AOwner) : base(AOwner)
		{
			FParams = new TParams(this);
			FSQL.OnChange = SQLChanged;
		}

		public TStrings SQL
		{
			get { return FSQL; }
			set { FSQL.Assign(value); }
		}

		public TParams Params
		{
			get { return FParams; }
			set { FParams.AssignValues(value); }
		}

		public int ParamCount
		{
			get { return FParams.Count; }
		}

		public TDataSource DataSource { get; set; }

		public override TDataSource GetDataSource()
		{
			return DataSource;
		}

		public int RowsAffected
		{
			get { return FRowsAffected; }
		}

		public TParam ParamByName(string Value)
		{
			return FParams.ParamByName(Value);
		}

		/// <summary>A changed statement closes the query and names its parameters anew, keeping the values of those that stay.</summary>
		internal void SQLChanged(object Sender)
		{
			Close();
			TParams old = new TParams();
			old.Assign(FParams);
			FParams.ParseSQL(FSQL.Text, true);
			FParams.AssignValues(old);
		}

		protected internal override string SelectSQL()
		{
			return CommandText(null);
		}

		protected internal override void SetSelectParams(FbCommand Command)
		{
			CommandText(Command);
		}

		/// <summary>The statement with its parameters as @P0, @P1 ... and, given a command, their values added to it.</summary>
		internal string CommandText(FbCommand Command)
		{
			TParams order = new TParams();
			string text = order.ParseSQL(FSQL.Text, true);
			StringBuilder result = new StringBuilder(text.Length);
			char quote = '\0';
			int n = 0;
			foreach (char c in text)
			{
				if (quote != '\0')
				{
					if (c == quote) quote = '\0';
					result.Append(c);
				}
				else if (c == '\'' || c == '"')
				{
					quote = c;
					result.Append(c);
				}
				else if (c == '?')
				{
					result.Append("@P").Append(n);
					if (Command != null)
					{
						Command.Parameters.Add("@P" + n, ParamValue(order[n].Name) ?? System.DBNull.Value);
					}
					n++;
				}
				else
				{
					result.Append(c);
				}
			}
			return result.ToString();
		}

		internal object ParamValue(string Name)
		{
			TParam param = FParams.FindParam(Name);
			if ((param == null || param.IsNull) && DataSource != null && DataSource.DataSet != null && DataSource.DataSet.Active)
			{
				TField field = DataSource.DataSet.FindField(Name);
				if (field != null)
				{
					return field.IsNull ? null : field.Value;
				}
			}
			object value = param == null || param.IsNull ? null : param.Value;
			return value is TDateTime ? (object)(System.DateTime)(TDateTime)value : value;
		}

		/// <summary>Runs a statement that returns no rows (INSERT, UPDATE, DELETE ...).</summary>
		public void ExecSQL()
		{
			CheckInactive();
			using (FbCommand command = OpenDatabase().CreateCommand(""))
			{
				command.CommandText = CommandText(command);
				FRowsAffected = command.ExecuteNonQuery();
			}
		}

		public void Prepare()
		{
			OpenDatabase();
		}

		public void UnPrepare()
		{
		}
	}
}
