using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	public sealed partial class DSIntf
	{
		/// <summary>
		/// Makes sure the cursor engine's class objects can be had before one is created: the engine
		/// registered through RegisterMidasLib, else the managed engine that stands in for midas.dll.
		/// </summary>
		public static void CheckDbClient(Guid CLSID)
		{
			if (DllGetClassObject == null)
				RegisterMidasLib(Elrevia.Vcl.Midas.MidasEngine.DllGetClassObject);
			if (DllGetClassObject == null)
				Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResString(typeof(MidConst), "Elrevia.Vcl.MidConst:SErrorLoadingMidas"), null);
		}
	}
}
