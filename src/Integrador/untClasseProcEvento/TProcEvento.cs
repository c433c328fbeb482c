namespace untClasseProcEvento
{
    using global::Elrevia.Delphi;
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime.CompilerServices;
    using global::System.Xml.Serialization;
    using global::untClasseBase;

    [Serializable]
    [TUnitName("untClasseProcEvento")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("procEventoNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TProcEvento : TObjetoBase {
        internal untClasseEnvEvento.TEvento fevento;

        internal untClasseRetEnvEvento.TretEvento fretEvento;

        internal string fversao;

        [Browsable(false)]
        public untClasseEnvEvento.TEvento evento
        {
            get
            {
                untClasseEnvEvento.TEvento result = fevento;
                return result;
            }

            set
            {
                fevento = value;
            }
        }

        [Browsable(false)]
        public untClasseRetEnvEvento.TretEvento retEvento
        {
            get
            {
                untClasseRetEnvEvento.TretEvento result = fretEvento;
                return result;
            }

            set
            {
                fretEvento = value;
            }
        }

        [XmlAttribute]
        [Browsable(false)]
        public string versao
        {
            get
            {
                string result = fversao;
                return result;
            }

            set
            {
                fversao = value;
            }
        }

        static TProcEvento()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseProcEvento).TypeHandle);
        }
    }
}
