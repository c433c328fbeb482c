using System.Reflection;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>A reference read from a project stream before its target was loaded: the object and property (or list slot) to set.</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class ForwardRefInfo
    {
        public object Instance;
        public MemberInfo PropInfo;
        public int Param;

        public ForwardRefInfo(object AInstance, MemberInfo APropInfo, int AParam)
        {
            Instance = AInstance;
            PropInfo = APropInfo;
            Param = AParam;
        }
    }
}
