/*
 * Holds the shared TDM2 reference DM2. Its static constructor makes the system, VCL, data-access
 * and Rave reporting units run their own static setup first. Any first access to DMCFe triggers
 * that chain, including a call to Initialize. The dependency constructors run in the listed order,
 * and Initialize runs last.
 */
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Vcl;
namespace DMCFe.Units
{

  public sealed class DMCFe
  {
    /// <summary>
    /// Starts as null. Nothing in this class assigns it, so code that reads it must run after some
    /// other code has stored a TDM2 instance here.
    /// </summary>
    public static TDM2 DM2;
    /// <summary>
    /// RunClassConstructor runs a type's static constructor at most once per application domain.
    /// Listing a unit that another unit has already initialized therefore does nothing and leaves
    /// that unit's state untouched.
    /// </summary>
    static DMCFe()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DMCFe).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
      // The Rave report units come after the VCL units. The forms, graphics and dataset types they
      // build on are already set up by the time they run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpCon).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpConDS).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBClient).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderText).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderRTF).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderHTML).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRender).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderPDF).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpBase).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpSystem).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpDefine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRave).TypeHandle);
      Initialize();
    }
    /// <summary>
    /// The body is empty, but the class has an explicit static constructor. Calling this from
    /// outside still forces the whole initialization chain above to run first.
    /// </summary>
    public static void Initialize()
    {
    }
    /// <summary>
    /// Private nested type whose only member is a TDM2 field; no member reads that field.
    /// </summary>
    private class DataModuleTypes
    {
      private TDM2 TDM2;
    }
  }
}
