/*
 * Defines the base types of a data layer. TDLResultSetManager hands out power-of-two IDs for
 * result sets and frees each one when its ID is deleted. TDLBaseResultSet is abstract; each
 * instance owns a row buffer and a field list and leaves the query methods to subclasses.
 * TDLBaseConnection is abstract and bound to the global driver. TDLBaseConnection.GetFields
 * creates a result set, calls Open, GetFields and Close on it to fill the driver's field list,
 * then frees it. The manager's FID bitmask and its string-keyed list must stay in step, with each
 * live ID's bit set in FID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Elrevia.Delphi;
using Elrevia.Vcl;
using static Elrevia.Vcl.Units.SysUtils;


namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvDLBase")]
	public partial class TDLResultSetManager
	{
		/// <summary>
		/// Maps the decimal text of each ID to its result set. Add creates it on first use, so it
		/// stays null until the first Add.
		/// </summary>
		protected internal TStringList FResultSetList;
		/// <summary>
		/// Bitmask of IDs in use. Each live ID is a single bit, so FID equals the sum of all live
		/// IDs.
		/// </summary>
		protected internal Int32 FID;
		
		public TDLResultSetManager() : base()
		{
			this.FID = 0;
		}
		
		/// <summary>
		/// Returns the lowest bit not yet set in FID and sets it. Example: FID = 5 (binary 101)
		/// tests bit 1, which is set, then bit 2, which is clear, so FID becomes 7 and the ID is 2.
		/// Freed IDs are reused because Delete clears their bits.
		/// </summary>
		protected internal System.Int32 NextID()
		{
			int result;
			Int32 bit = 1;
			while ((this.FID & bit) == bit && bit < System.Int32.MaxValue)
				bit <<= 1;
			this.FID += bit;
			result = bit;
			return result;
		}
		[Browsable(false)]
		public TStringList ResultSetList
		{
			get
			{
				return this.FResultSetList;
			}
			set
			{
				this.FResultSetList = value;
			}
		}
		
		/// <summary>
		/// Registers a result set under a fresh ID and returns that ID, which the caller later
		/// passes to Get and Delete. The list stores the ID as its decimal string, so 4 is stored
		/// as "4".
		/// </summary>
		public System.Int32 Add(TDLBaseResultSet ResultSet)
		{
			if (this.FResultSetList == null)
			{
				this.FResultSetList = new TStringList();
				this.FResultSetList.Duplicates = TDuplicates.dupError;
			}
			Int32 ID = this.NextID();
			this.FResultSetList.AddObject(IntToStr(ID), ResultSet);
			return ID;
		}
		
		/// <summary>
		/// When the ID's string key is found, frees the stored result set, removes the entry and
		/// clears the ID's bit. Subtracting clears exactly that bit because Add set it. An ID that
		/// is not in the list changes nothing.
		/// </summary>
		public void  Delete(System.Int32 ID)
		{
			if (this.ResultSetList.IndexOf(IntToStr(ID)) >= 0)
			{
				TObjectHelper.Free(this.ResultSetList.get_Objects(this.ResultSetList.IndexOf(IntToStr(ID))));
				this.ResultSetList.Delete(this.ResultSetList.IndexOf(IntToStr(ID)));
				this.FID -= ID;
			}
		}
		
		/// <summary>
		/// Returns the result set stored under an ID that Add issued and Delete has not removed.
		/// The as cast gives null if the stored object is of another type.
		/// </summary>
		public TDLBaseResultSet Get(System.Int32 ID)
		{
			TDLBaseResultSet _result = this.FResultSetList.get_Objects(this.FResultSetList.IndexOf(IntToStr(ID))) as TDLBaseResultSet;
			return _result;
		}
		
		/// <summary>
		/// This member and the ones after it forward to TObjectHelper with this instance or the
		/// given class reference. They give the type the Delphi TObject members: Free, class name
		/// and parent, reflection lookups and message dispatch.
		/// </summary>
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(ResultSetManagerFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(ResultSetManagerFactory Self, [In] System.String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public static ClassRef ClassParent(ResultSetManagerFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(ResultSetManagerFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(ResultSetManagerFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ResultSetManagerFactory Self, [In] System.String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(ResultSetManagerFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void  Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[TUnitName("Taldara.Rave.RvDLBase")]
	public abstract partial class TDLBaseResultSet : IDisposable
	{
		/// <summary>
		/// The connection passed to the constructor; nothing in this class replaces it.
		/// </summary>
		protected internal TDLBaseConnection FConnection;
		protected internal System.String FErrorText;
		protected internal TDLBuffer FBuffer;
		protected internal TDLFieldListManager FFields;
		/// <summary>
		/// Set by Dispose so that the field list and buffer are freed only once.
		/// </summary>
		protected internal Boolean Disposed_;
		
		/// <summary>
		/// Each result set owns its own row buffer and field list; the connection is only
		/// referenced, not owned.
		/// </summary>
		public TDLBaseResultSet(TDLBaseConnection AConnection) : base()
		{
			this.FBuffer = new TDLBuffer();
			this.FConnection = AConnection;
			this.FFields = new TDLFieldListManager();
		}
		
		/// <summary>
		/// These abstract members must be implemented by each subclass. TDLBaseConnection.GetFields
		/// calls Open, GetFields and Close in that order.
		/// </summary>
		public abstract void  Open(System.String QueryStr);
		public abstract void  GetFields(TDLFieldListManager AFields);
		public abstract void  Close();
		public abstract void  First();
		public abstract void  Next();
		public abstract System.Boolean Eof();
		
		/// <summary>
		/// Frees the field list and then the buffer on the first call; later calls do nothing. It
		/// neither closes the query nor touches the connection.
		/// </summary>
		public virtual void  Dispose()
		{
			if (! this.Disposed_)
			{
				this.FFields.Free();
				this.FBuffer.Free();
				this.Disposed_ = true;
			}
		}
		[Browsable(false)]
		public TDLBaseConnection Connection
		{
			get
			{
				return this.FConnection;
			}
		}
		[Browsable(false)]
		public System.String ErrorText
		{
			get
			{
				return this.FErrorText;
			}
			set
			{
				this.FErrorText = value;
			}
		}
		[Browsable(false)]
		public TDLFieldListManager Fields
		{
			get
			{
				return this.FFields;
			}
		}
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(ResultSetFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(ResultSetFactory Self, [In] System.String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public static ClassRef ClassParent(ResultSetFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(ResultSetFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(ResultSetFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ResultSetFactory Self, [In] System.String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(ResultSetFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void  Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[TUnitName("Taldara.Rave.RvDLBase")]
	public abstract partial class TDLBaseConnection
	{
		/// <summary>
		/// Taken from the global GDriver when the connection is constructed, so later changes to
		/// GDriver do not affect an existing connection.
		/// </summary>
		protected internal TDLBaseDriver FDriver;
		protected internal System.String FErrorText;

		public TDLBaseConnection() : base()
		{
			this.FDriver = Taldara.Rave.Units.RvDLBase.GDriver;
		}
		
		/// <summary>
		/// Reads a table's column layout without fetching rows, because the where 0=1 clause
		/// matches no row. The result is written into Driver.Fields and not returned. TableName
		/// goes into the SQL text exactly as given. The finally block frees the result set even
		/// when Open or GetFields throws, but Close is then skipped.
		/// </summary>
		public virtual void  GetFields(System.String TableName)
		{
			TDLBaseResultSet ResultSet = null;
			try
			{
				ResultSet = this.Driver.CreateResultSet(this);
				ResultSet.Open("select * from " + TableName + " where 0=1");
				ResultSet.GetFields(this.Driver.Fields);
				ResultSet.Close();
			}
			finally
			{
				if (ResultSet != null)
					ResultSet.Free();
			}
		}
		
		public abstract void  Connect(System.String DataSource, System.String UserName, System.String Password, TStringList OptionList);
		public abstract void  Disconnect();

		public abstract void  GetTableNames(TStrings List);
		[Browsable(false)]
		public TDLBaseDriver Driver
		{
			get
			{
				return this.FDriver;
			}
		}
		[Browsable(false)]
		public System.String ErrorText
		{
			get
			{
				return this.FErrorText;
			}
			set
			{
				this.FErrorText = value;
			}
		}
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(ConnectionFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(ConnectionFactory Self, [In] System.String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public static ClassRef ClassParent(ConnectionFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(ConnectionFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(ConnectionFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ConnectionFactory Self, [In] System.String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(ConnectionFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public System.Object FieldAddress([In] System.String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void  Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
