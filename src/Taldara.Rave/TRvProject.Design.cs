using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    public partial class TRvProject
    {
        /// <summary>
        /// Opens the project in the visual designer. The designer is an external library
        /// (invoke.dll, Units/RpRave.cs) that is not part of this build, so this takes the path
        /// the kept-out copy (RpRave_RpRave.pas.cs) takes when that library is not loaded: the
        /// project is opened, the user told, and nothing is saved.
        /// </summary>
        public bool Design()
        {
            Open();
            Dialogs.ShowMessage(RpDefine.Trans("The Rave System is not currently loaded"));
            return false;
        }
    }
}
