/*
 * Declares the interface through which the Db unit reads and sets its wait cursor. It also nests
 * class-reference types in five classes, and each constructor binds its reference to the enclosing
 * class through FInstanceTypeHandle. Only the EDatabaseError reference keeps a shared static
 * instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Design
{
}

namespace Elrevia.Vcl.Types
{
}

namespace Elrevia.Vcl
{
	/// <summary>The screen the Db unit shows its wait cursor on (the Forms unit's screen in a GUI program).</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public interface IDBScreen
	{
		TDBScreenCursor GetCursor();
		void SetCursor(TDBScreenCursor Cursor);
	}

	public partial class EDatabaseError
	{
		[CLSCompliant(false), ComVisible(false)]
		public class DatabaseErrorFactory : ObjectClassType
		{
			/// <summary>
			/// Built during static initialization, so every user of ClassRef shares one instance.
			/// </summary>
			public static DatabaseErrorFactory ClassRef = new DatabaseErrorFactory();

			public DatabaseErrorFactory()
			{
				// The handle names the enclosing exception class, not this factory type, as the
				// class the reference stands for.
				FInstanceTypeHandle = typeof(EDatabaseError).TypeHandle;
			}
		}
	}

	public partial class TExprNode
	{
		[CLSCompliant(false), ComVisible(false)]
		public class ExprNodeFactory : ObjectClassType
		{
			public ExprNodeFactory()
			{
				// Same binding, to TExprNode; no static shared instance is kept here.
				FInstanceTypeHandle = typeof(TExprNode).TypeHandle;
			}
		}
	}

	internal partial class DbScreenApp
	{
		[CLSCompliant(false), ComVisible(false)]
		public class DbScreenAppClass : ObjectClassType
		{
			public DbScreenAppClass()
			{
				// Binds to the internal DbScreenApp class.
				FInstanceTypeHandle = typeof(DbScreenApp).TypeHandle;
			}
		}
	}

	public partial class TDBBufferList
	{
		[CLSCompliant(false), ComVisible(false)]
		public class DbBufferListFactory : ObjectClassType
		{
			public DbBufferListFactory()
			{
				// Binds to TDBBufferList.
				FInstanceTypeHandle = typeof(TDBBufferList).TypeHandle;
			}
		}
	}

	public partial class TClientEntry
	{
		[CLSCompliant(false), ComVisible(false)]
		public class ClientEntryFactory : ObjectClassType
		{
			public ClientEntryFactory()
			{
				// Binds to TClientEntry.
				FInstanceTypeHandle = typeof(TClientEntry).TypeHandle;
			}
		}
	}
}
