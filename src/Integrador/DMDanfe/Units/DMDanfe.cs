/*
 * Exposes one shared TDM reference and, the first time the class is touched, forces the static
 * constructors of the system, VCL, database, client-dataset and Rave reporting units to run in a
 * fixed order. It then calls its own Initialization hook.
 */
using Elrevia.Vcl.Units;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace DMDanfe.Units
{
	public sealed class DMDanfe
	{
		/// <summary>
		/// This field is static, so one TDM reference is shared process-wide. It stays null until
		/// some code assigns it, because the static constructor never sets it.
		/// </summary>
		public static TDM DM;

		/// <summary>
		/// Runs once, before DM or Initialization is first used. The order of the calls below
		/// decides which units initialize first, so the Rave base and connection units finish
		/// before the Rave renderers.
		/// </summary>
		static DMDanfe()
		{
			RunClassConstructor(typeof(DMDanfe).TypeHandle);
			RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RunClassConstructor(typeof(SysUtils).TypeHandle);
			RunClassConstructor(typeof(Variants).TypeHandle);
			RunClassConstructor(typeof(Classes).TypeHandle);
			RunClassConstructor(typeof(Graphics).TypeHandle);
			RunClassConstructor(typeof(Controls).TypeHandle);
			RunClassConstructor(typeof(Forms).TypeHandle);
			RunClassConstructor(typeof(Dialogs).TypeHandle);
			RunClassConstructor(typeof(ADONETDb).TypeHandle);
			RunClassConstructor(typeof(Db).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpBase).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpSystem).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpRave).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpDefine).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpCon).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpConDS).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderText).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderRTF).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderHTML).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpRender).TypeHandle);
			RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderPDF).TypeHandle);
			RunClassConstructor(typeof(DBClient).TypeHandle);
			// Called last, so it runs only after every unit listed above has been initialized.
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
