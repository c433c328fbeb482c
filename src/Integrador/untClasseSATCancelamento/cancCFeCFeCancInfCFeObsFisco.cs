using Elrevia.Delphi;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace untClasseSATCancelamento
{
    [TUnitNameAttribute("untClasseSATCancelamento")]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class cancCFeCFeCancInfCFeObsFisco
    {
        [ComVisible(false)]
        [CLSCompliantAttribute(false)]
        public class MetaClass : __na21253d601aa31a4612b438b
        {
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(cancCFeCFeCancInfCFeObsFisco ).TypeHandle;
            }

            static MetaClass()
            {
                ach = new MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(cancCFeCFeCancInfCFeObsFisco ).TypeHandle);
            }
            public virtual Object CreateInstance()
            {
                Object result = new cancCFeCFeCancInfCFeObsFisco();
                return result;
            }
        }
    }
}
