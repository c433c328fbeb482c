using System;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The TComponent methods a component-like class outside the TComponent line implements (assign, filing, owner).</summary>
    public interface IComponentNetHelper
    {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }
}
