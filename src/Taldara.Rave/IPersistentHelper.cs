using System;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The TPersistent methods a persistent class outside the TPersistent line implements (assign, filing, owner).</summary>
    public interface IPersistentHelper
    {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }
}
