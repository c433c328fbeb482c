/*
 * An anonymous XML type in the portalfiscal namespace that carries one token element, ultNSU,
 * hidden from property browsers by Browsable(false).
 */
using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace untClasseDistDFeInt
{
    using Elrevia.Delphi;

    [Serializable, GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, DesignerCategory("code"), TUnitName("untClasseDistDFeInt"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public partial class distDFeIntDistNSU
    {
        /// <summary>
        /// Internal, so code in the same assembly can reach the value directly; the property only
        /// passes it through.
        /// </summary>
        internal string fultNSU;

        /// <summary>
        /// Propriedade ultNSU
        /// </summary>
        [Browsable(false), XmlElement(DataType="token")]
        public string ultNSU
        {
            get
            {
                return this.fultNSU;
            }
            set
            {
                this.fultNSU = value;
            }
        }
    }
}
