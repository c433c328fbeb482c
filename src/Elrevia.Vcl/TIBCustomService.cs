using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Data.Common;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The base of the service classes: an attachment to the server's service manager through the client
	/// library (IBServices.GetGDSLibrary), the query of the items named in ServiceQueryParams into
	/// OutputBuffer, and the readers of that reply. ServerName left empty is the host of the settings
	/// (Elrevia.Data.Common.DatabaseSettings); Params take user_name and password, else the settings' sign-in.
	/// </summary>
	[TUnitName("Elrevia.Vcl.IBServices")]
	public class TIBCustomService : Component, IDisposable, IVclComponent
	{
		internal IGDSLibrary FGDSLibrary;
		internal IntPtr FHandle;
		internal string FServerName = "";
		internal TStrings FParams = new TStringList();
		internal int FBufferSize = 32000;
		internal IntPtr FOutputBuffer;
		internal string FQueryParams = "";
		internal bool FStreamedActive;
		protected internal bool Disposed_;

		static TIBCustomService()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IBServices).TypeHandle);
		}

		public TIBCustomService(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FGDSLibrary = IBServices.GetGDSLibrary();
		}

		public new virtual void Dispose()
		{
			if (!Disposed_)
			{
				Active = false;
				Marshal.FreeHGlobal(FOutputBuffer);
				FOutputBuffer = IntPtr.Zero;
				base.Dispose();
				Disposed_ = true;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public string ServerName { get { return FServerName; } set { FServerName = value ?? ""; } }

		public TStrings Params { get { return FParams; } set { FParams.Assign(value); } }

		public int BufferSize
		{
			get { return FBufferSize; }
			set
			{
				FBufferSize = value;
				Marshal.FreeHGlobal(FOutputBuffer);
				FOutputBuffer = IntPtr.Zero;
			}
		}

		/// <summary>The service handle; cleared, the service counts as detached.</summary>
		protected internal IntPtr DBHandle { get { return FHandle; } set { FHandle = value; } }

		public bool Active
		{
			get { return FHandle != IntPtr.Zero; }
			set
			{
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
				{
					FStreamedActive = value;
				}
				else if (value && FHandle == IntPtr.Zero)
				{
					Attach();
				}
				else if (!value && FHandle != IntPtr.Zero)
				{
					Detach();
				}
			}
		}

		public void Attach()
		{
			string user = FParams.get_Values("user_name"), password = FParams.get_Values("password");
			Call(FGDSLibrary.isc_service_attach(IB.StatusVector(), FServerName != "" ? FServerName : DatabaseSettings.Host, ref FHandle,
				string.IsNullOrEmpty(user) ? DatabaseSettings.User : user, string.IsNullOrEmpty(password) ? DatabaseSettings.Password : password), true);
		}

		public void Detach()
		{
			Call(FGDSLibrary.isc_service_detach(IB.StatusVector(), ref FHandle), true);
		}

		protected internal void CheckActive()
		{
			if (FHandle == IntPtr.Zero)
			{
				IB.IBError(TIBClientError.ibxeServiceInActive, null);
			}
		}

		/// <summary>Returns ErrCode; with RaiseError a failed call raises the server's error.</summary>
		protected internal int Call(int ErrCode, bool RaiseError)
		{
			if (RaiseError && ErrCode > 0)
			{
				IB.IBDataBaseError();
			}
			return ErrCode;
		}

		/// <summary>The items to ask for, one character each (e.g. "678": the service manager's version, the server's version, its implementation).</summary>
		protected internal string ServiceQueryParams { get { return FQueryParams; } set { FQueryParams = value ?? ""; } }

		/// <summary>The reply of the last query: per item its tag and value, ended by 1 (2 when cut short).</summary>
		protected internal IntPtr OutputBuffer { get { return FOutputBuffer; } }

		protected internal void InternalServiceQuery()
		{
			CheckActive();
			if (FQueryParams.Length == 0)
			{
				IB.IBError(TIBClientError.ibxeQueryParamsError, null);
			}
			if (FOutputBuffer == IntPtr.Zero)
			{
				FOutputBuffer = Marshal.AllocHGlobal(FBufferSize);
			}
			IntPtr request = Marshal.StringToHGlobalAnsi(FQueryParams);
			try
			{
				Call(FGDSLibrary.isc_service_query(IB.StatusVector(), FHandle, IntPtr.Zero, 0, IntPtr.Zero, (ushort)FQueryParams.Length, request, (ushort)FBufferSize, FOutputBuffer), true);
			}
			finally
			{
				Marshal.FreeHGlobal(request);
			}
		}

		/// <summary>Reads the 4-byte integer at RunLen and moves past it.</summary>
		protected internal int ParseInteger(ref int RunLen)
		{
			int result = Marshal.ReadInt32(FOutputBuffer, RunLen);
			RunLen += 4;
			return result;
		}

		/// <summary>Reads the text at RunLen (2-byte length, then its bytes) and moves past it.</summary>
		protected internal string ParseString(ref int RunLen)
		{
			int length = (ushort)Marshal.ReadInt16(FOutputBuffer, RunLen);
			byte[] text = new byte[length];
			Marshal.Copy(IntPtr.Add(FOutputBuffer, RunLen + 2), text, 0, length);
			RunLen += 2 + length;
			return Encoding.Default.GetString(text);
		}

		/// <summary>The class reference the service classes name their parent by.</summary>
		public class bj : MetaClass
		{
			public static bj hf = new bj();

			public bj()
			{
				FInstanceTypeHandle = typeof(TIBCustomService).TypeHandle;
			}
		}

		void IVclComponent.Loaded()
		{
			TComponentHelper.Loaded(this);
			if (FStreamedActive)
			{
				Attach();
			}
		}

		void IVclComponent.SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { }
		Component IVclComponent.GetChildOwner() { return null; }
		Component IVclComponent.GetChildParent() { return this; }
		void IVclComponent.Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); }
		void IVclComponent.PaletteCreated() { }
		void IVclComponent.ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
		void IVclComponent.SetChildOrder(Component Child, int Order) { }
		void IVclComponent.Updated() { TComponentHelper.Updated(this); }
		void IVclComponent.Updating() { TComponentHelper.Updating(this); }
		void IVclComponent.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
		void IVclComponent.ValidateInsert(Component AComponent) { }
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
		void IVclComponent.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
	}
}
