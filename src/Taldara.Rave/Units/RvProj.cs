/*
 * Sets up the RvProj unit and registers its report and project-manager classes with the component
 * registry. The static constructor runs the static initializers of the units it depends on in a
 * fixed order, clears ProjectManager, and then calls Initialize. RaveRegister is a separate call.
 * It registers the same two classes twice, first as components and then as module classes under
 * this unit's name.
 */
using System.Drawing;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave.Units {
    public sealed partial class RvProj {
        /// <summary>
        /// Running each dependency's class constructor here means their static state is built
        /// before any RvProj member is used, and the order of the calls below is the order in which
        /// those units are set up.
        /// </summary>
        static RvProj() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvProj).TypeHandle);
            // ProjectManager starts out null whenever the type is initialized, and nothing later
            // in this constructor assigns it.
            ProjectManager = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.TypInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDefine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvUtil).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvData).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RpDefine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RpBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RpSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RpDevice).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvSecurity).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDirectDataView).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RpMBCS).TypeHandle);
            // Initialize runs last, once every dependency listed above has been set up.
            Initialize();
        }
        public static void RaveRegister() {
            string category = "";
            // The array holds exactly two entries, in this order: the report factory's ve member
            // and the project-manager factory's Instance.
            TRaveComponent.RaveComponentClass[] componentClasses = (new TRaveComponent.RaveComponentClass[]{TRaveReport.ReportFactory.ve,TRaveProjectManager.ProjectManagerFactory.Instance});
            RvClass.RegisterRaveComponents(category, componentClasses);
            string moduleName = "RvProj";
            // A new array with the same two entries is built for module registration, so the two
            // registration calls do not share one array object.
            TRaveComponent.RaveComponentClass[] moduleClasses = (new TRaveComponent.RaveComponentClass[]{TRaveReport.ReportFactory.ve,TRaveProjectManager.ProjectManagerFactory.Instance});
            // The module classes are registered under the module name "RvProj".
            RvClass.RegisterRaveModuleClasses(moduleName, moduleClasses);
        }
        /// <summary>
        /// Called once at the end of the static constructor; its body is empty, so that call does
        /// no work.
        /// </summary>
        public static void Initialize() {
        }
    }
}
