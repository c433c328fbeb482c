using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Elrevia.Delphi;

namespace untClasseEnvEvento
{
    [TUnitName("untClasseEnvEvento")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public partial class TEventoInfEventoDetEvento
    {
        public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TEventoInfEventoDetEvento).TypeHandle) { } }
        internal global::untClasseBase.TEventoInfEventoDetEventoDescEvento fdescEvento;

        internal String fitem1;

        internal global::untClasseBase.TipoEventoItem1 fitem1ElementName;

        internal String fitem2;

        internal global::untClasseBase.TipoEventoItem2 fitem2ElementName;

        internal String fitem3;

        internal global::untClasseBase.TipoEventoItem3 fitem3ElementName;

        internal String fitem4;

        internal global::untClasseBase.TipoEventoItem4 fitem4ElementName;

        internal String fitem5;

        internal global::untClasseBase.TipoEventoItem5 fitem5ElementName;

        internal String fitem6;

        internal global::untClasseBase.TipoEventoItem6 fitem6ElementName;

        internal String fitem7;

        internal global::untClasseBase.TipoEventoItem7 fitem7ElementName;

        internal String fitem8;

        internal global::untClasseBase.TipoEventoItem8 fitem8ElementName;

        internal String fitem9;

        internal global::untClasseBase.TipoEventoItem9 fitem9ElementName;

        internal String fitem10;

        internal global::untClasseBase.TipoEventoItem10 fitem10ElementName;

        internal String fversao;

        internal TEventoInfEventoDetEventogCredPresOper[] fgCredPresOper;

        internal TEventoInfEventoDetEventogConsumo[] fgConsumo;

        internal TEventoInfEventoDetEventogImobilizacao[] fgImobilizacao;

        internal TEventoInfEventoDetEventogConsumoComb[] fgConsumoComb;

        internal TEventoInfEventoDetEventogCredito[] fgCredito;

        internal TEventoInfEventoDetEventogPerecimento[] fgPerecimento;

        internal TEventoInfEventoDetEventogItemNaoFornecido[] fgItemNaoFornecido;

        internal TEventoInfEventoDetEventogPgto fgPgto;
        internal TEventoInfEventoDetEventoDest fdest;

        [Browsable(false)]
        public global::untClasseBase.TEventoInfEventoDetEventoDescEvento descEvento
        {
            get
            {
                return this.fdescEvento;
            }
            
            set
            {
                this.fdescEvento = value;
            }
        }
        
        [XmlElement("cOrgaoAutor", typeof(String))]
        [XmlElement("nProt", typeof(String))]
        [XmlElement("xCorrecao", typeof(String))]
        [XmlChoiceIdentifier("Item1ElementName")]
        [Browsable(false)]
        public String Item1
        {
            get
            {
                return this.fitem1;
            }
            
            set
            {
                this.fitem1 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem1 Item1ElementName
        {
            get
            {
                return this.fitem1ElementName;
            }
            
            set
            {
                this.fitem1ElementName = value;
            }
        }
        
        [XmlElement("tpAutor", typeof(String))]
        [XmlElement("verAplic1", typeof(String))]
        [XmlElement("xCondUso", typeof(String))]
        [XmlElement("xJust", typeof(String))]
        [XmlChoiceIdentifier("Item2ElementName")]
        [Browsable(false)]
        public String Item2
        {
            get
            {
                return this.fitem2;
            }
            
            set
            {
                this.fitem2 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem2 Item2ElementName
        {
            get
            {
                return this.fitem2ElementName;
            }
            
            set
            {
                this.fitem2ElementName = value;
            }
        }
        
        [XmlElement("tpEventoAut", typeof(String))]
        [XmlElement("verAplic", typeof(String))]
        [XmlChoiceIdentifier("Item3ElementName")]
        [Browsable(false)]
        public String Item3
        {
            get
            {
                return this.fitem3;
            }
            
            set
            {
                this.fitem3 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem3 Item3ElementName
        {
            get
            {
                return this.fitem3ElementName;
            }
            
            set
            {
                this.fitem3ElementName = value;
            }
        }
        
        [XmlElement("dhEmi", typeof(String))]
        [XmlElement("indQuitacao", typeof(String))]
        [XmlElement("autXML", typeof(String))]
        [XmlElement("nProt1", typeof(String))]
        [XmlElement("dPrevEntrega", typeof(String))]
        [XmlElement("indAceitacao", typeof(String))]
        [XmlElement("dhEntrega", typeof(String))]
        [XmlElement("nProtEvento", typeof(String))]
        [XmlChoiceIdentifier("Item4ElementName")]
        [Browsable(false)]
        public String Item4
        {
            get
            {
                return this.fitem4;
            }
            
            set
            {
                this.fitem4 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem4 Item4ElementName
        {
            get
            {
                return this.fitem4ElementName;
            }
            
            set
            {
                this.fitem4ElementName = value;
            }
        }
        
        [XmlElement("tpNF", typeof(String))]
        [XmlElement("nDoc", typeof(String))]
        [XmlElement("tpAutorizacao", typeof(String))]
        [XmlChoiceIdentifier("Item5ElementName")]
        [Browsable(false)]
        public String Item5
        {
            get
            {
                return this.fitem5;
            }
            
            set
            {
                this.fitem5 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem5 Item5ElementName
        {
            get
            {
                return this.fitem5ElementName;
            }
            
            set
            {
                this.fitem5ElementName = value;
            }
        }
        
        [XmlElement("IE", typeof(String))]
        [XmlElement("xCondUso1", typeof(String))]
        [XmlElement("xNome", typeof(String))]
        [XmlChoiceIdentifier("Item6ElementName")]
        [Browsable(false)]
        public String Item6
        {
            get
            {
                return this.fitem6;
            }
            
            set
            {
                this.fitem6 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem6 Item6ElementName
        {
            get
            {
                return this.fitem6ElementName;
            }
            
            set
            {
                this.fitem6ElementName = value;
            }
        }
        
        [XmlElement("latGPS", typeof(String))]
        [XmlChoiceIdentifier("Item7ElementName")]
        [Browsable(false)]
        public String Item7
        {
            get
            {
                return this.fitem7;
            }
            
            set
            {
                this.fitem7 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem7 Item7ElementName
        {
            get
            {
                return this.fitem7ElementName;
            }
            
            set
            {
                this.fitem7ElementName = value;
            }
        }
        
        [XmlElement("longGPS", typeof(String))]
        [XmlChoiceIdentifier("Item8ElementName")]
        [Browsable(false)]
        public String Item8
        {
            get
            {
                return this.fitem8;
            }
            
            set
            {
                this.fitem8 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem8 Item8ElementName
        {
            get
            {
                return this.fitem8ElementName;
            }
            
            set
            {
                this.fitem8ElementName = value;
            }
        }
        
        [XmlElement("hashComprovante", typeof(String))]
        [XmlChoiceIdentifier("Item9ElementName")]
        [Browsable(false)]
        public String Item9
        {
            get
            {
                return this.fitem9;
            }
            
            set
            {
                this.fitem9 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem9 Item9ElementName
        {
            get
            {
                return this.fitem9ElementName;
            }
            
            set
            {
                this.fitem9ElementName = value;
            }
        }
        
        [XmlElement("dhHashComprovante", typeof(String))]
        [XmlChoiceIdentifier("Item10ElementName")]
        [Browsable(false)]
        public String Item10
        {
            get
            {
                return this.fitem10;
            }
            
            set
            {
                this.fitem10 = value;
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public global::untClasseBase.TipoEventoItem10 Item10ElementName
        {
            get
            {
                return this.fitem10ElementName;
            }
            
            set
            {
                this.fitem10ElementName = value;
            }
        }
        
        [XmlAttribute]
        [Browsable(false)]
        public String versao
        {
            get
            {
                return this.fversao;
            }
            
            set
            {
                this.fversao = value;
            }
        }
        
        [XmlElement("gCredPresOper")]
        [Browsable(false)]
        public TEventoInfEventoDetEventogCredPresOper[] gCredPresOper
        {
            get
            {
                return this.fgCredPresOper;
            }
            
            set
            {
                this.fgCredPresOper = value;
            }
        }
        
        [XmlElement("gConsumo")]
        [Browsable(false)]
        public TEventoInfEventoDetEventogConsumo[] gConsumo
        {
            get
            {
                return this.fgConsumo;
            }
            
            set
            {
                this.fgConsumo = value;
            }
        }
        
        [XmlElement("gImobilizacao")]
        [Browsable(false)]
        public TEventoInfEventoDetEventogImobilizacao[] gImobilizacao
        {
            get
            {
                return this.fgImobilizacao;
            }
            
            set
            {
                this.fgImobilizacao = value;
            }
        }
        
        [XmlElement("gConsumoComb")]
        [Browsable(false)]
        public TEventoInfEventoDetEventogConsumoComb[] gConsumoComb
        {
            get
            {
                return this.fgConsumoComb;
            }
            
            set
            {
                this.fgConsumoComb = value;
            }
        }
        
        [XmlElement("gCredito")]
        [Browsable(false)]
        public TEventoInfEventoDetEventogCredito[] gCredito
        {
            get
            {
                return this.fgCredito;
            }
            
            set
            {
                this.fgCredito = value;
            }
        }
        
        [XmlElement("gPerecimento")]
        [Browsable(false)]
        public TEventoInfEventoDetEventogPerecimento[] gPerecimento
        {
            get
            {
                return this.fgPerecimento;
            }
            
            set
            {
                this.fgPerecimento = value;
            }
        }
        
        [XmlElement("gItemNaoFornecido")]
        [Browsable(false)]
        public TEventoInfEventoDetEventogItemNaoFornecido[] gItemNaoFornecido
        {
            get
            {
                return this.fgItemNaoFornecido;
            }
            
            set
            {
                this.fgItemNaoFornecido = value;
            }
        }
        
        [XmlElement("gPgto")]
        [Browsable(false)]
        public TEventoInfEventoDetEventogPgto gPgto
        {
            get
            {
                return this.fgPgto;
            }
            
            set
            {
                this.fgPgto = value;
            }
        }

        /// <summary>A single group; a null value leaves the dest element out.</summary>
        [XmlElement("dest")]
        [Browsable(false)]
        public TEventoInfEventoDetEventoDest dest
        {
            get { return this.fdest; }
            set { this.fdest = value; }
        }
        
        public void SetaOcorgCredPressOper(int Tam)
        {
            System.Array.Resize<TEventoInfEventoDetEventogCredPresOper>(ref this.fgCredPresOper, Math.Max(Tam, 0));
        }
        
        public void SetaOcorgConsumo(int Tam)
        {
            System.Array.Resize<TEventoInfEventoDetEventogConsumo>(ref this.fgConsumo, Math.Max(Tam, 0));
        }
        
        public void SetaOcorgImobilizacao(int Tam)
        {
            System.Array.Resize<TEventoInfEventoDetEventogImobilizacao>(ref this.fgImobilizacao, Math.Max(Tam, 0));
        }
        
        public void SetaOcorgConsumoComb(int Tam)
        {
            System.Array.Resize<TEventoInfEventoDetEventogConsumoComb>(ref this.fgConsumoComb, Math.Max(Tam, 0));
        }
        
        public void SetaOcorgCredito(int Tam)
        {
            System.Array.Resize<TEventoInfEventoDetEventogCredito>(ref this.fgCredito, Math.Max(Tam, 0));
        }
        
        public void SetaOcorgPerecimento(int Tam)
        {
            System.Array.Resize<TEventoInfEventoDetEventogPerecimento>(ref this.fgPerecimento, Math.Max(Tam, 0));
        }
        
        public void SetaOcorgItemNaoFornecido(int Tam)
        {
            System.Array.Resize<TEventoInfEventoDetEventogItemNaoFornecido>(ref this.fgItemNaoFornecido, Math.Max(Tam, 0));
        }
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TEventoInfEventoDetEvento.MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TEventoInfEventoDetEvento.MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TEventoInfEventoDetEvento.MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(TEventoInfEventoDetEvento.MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TEventoInfEventoDetEvento.MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TEventoInfEventoDetEvento.MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TEventoInfEventoDetEvento.MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [TUnitName("untClasseEnvEvento")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public partial class TEventoInfEventoDetEventogCredPresOper
    {
        public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TEventoInfEventoDetEventogCredPresOper).TypeHandle) { } }
        internal String fnitem;

        internal String fvBCCredPres;

        internal String fcCredPres;

        internal TEventoInfEventoDetEventogCredPresOpergIBSCredPres fgIBSCredPres;

        internal TEventoInfEventoDetEventogCredPresOpergCBSCredPres fgCBSCredPres;

        [XmlAttribute]
        [Browsable(false)]
        public String nitem
        {
            get
            {
                return this.fnitem;
            }
            
            set
            {
                this.fnitem = value;
            }
        }
        
        [Browsable(false)]
        public String vBCCredPres
        {
            get
            {
                return this.fvBCCredPres;
            }
            
            set
            {
                this.fvBCCredPres = value;
            }
        }
        
        [Browsable(false)]
        public String cCredPres
        {
            get
            {
                return this.fcCredPres;
            }
            
            set
            {
                this.fcCredPres = value;
            }
        }
        
        [Browsable(false)]
        public TEventoInfEventoDetEventogCredPresOpergIBSCredPres gIBSCredPres
        {
            get
            {
                return this.fgIBSCredPres;
            }
            
            set
            {
                this.fgIBSCredPres = value;
            }
        }
        
        [Browsable(false)]
        public TEventoInfEventoDetEventogCredPresOpergCBSCredPres gCBSCredPres
        {
            get
            {
                return this.fgCBSCredPres;
            }
            
            set
            {
                this.fgCBSCredPres = value;
            }
        }
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TEventoInfEventoDetEventogCredPresOper.MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TEventoInfEventoDetEventogCredPresOper.MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TEventoInfEventoDetEventogCredPresOper.MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(TEventoInfEventoDetEventogCredPresOper.MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TEventoInfEventoDetEventogCredPresOper.MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TEventoInfEventoDetEventogCredPresOper.MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TEventoInfEventoDetEventogCredPresOper.MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
