/*
 * Defines XML-serializable tax groups of an invoice item in the portalfiscal NF-e namespace:
 * ICMSUFDest, IS, the TribNFe block, gEstornoCred and gAjusteCompet. Each class keeps its data in
 * internal string fields. The public properties read those fields directly but write through an
 * internal Set method, so values assigned in code, or by XmlSerializer while reading, pass through
 * untTrataStrings.VerificaCaracteres, and for some fields also VerificaNulo. TTribNFe holds the
 * nested groups, either as a typed TEstornoCred or as object slots whose runtime type picks the
 * element name. Every class makes the untClasseEnviNFe unit's static constructor run first and
 * forwards Free, FieldAddress and Dispatch to TObjectHelper.
 */
namespace untClasseEnviNFe
{
    using Elrevia.Delphi;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    /// <summary>
    /// AnonymousType means the type has no schema type name of its own. Element names come from the
    /// property names below, so renaming a property changes the XML written and read. Every value
    /// is kept as a string; no numeric parsing or formatting happens here, so the text written is
    /// exactly what the setter stored.
    /// </summary>
    [XmlType(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true), Serializable, DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseEnviNFe")]
    public class TNFeInfNFeDetImpostoICMSUFDest
    {
        // Fields
        internal string fvBCUFDest;
        /// <summary>
        /// The fields are internal, so code in the same assembly that writes them directly bypasses
        /// the Set methods; assigning through the properties keeps the VerificaCaracteres and
        /// VerificaNulo steps.
        /// </summary>
        internal string fvBCFCPUFDest;
        internal string fpFCPUFDest;
        internal string fpICMSUFDest;
        internal string fpICMSInter;
        internal string fpICMSInterPart;
        internal string fvFCPUFDest;
        internal string fvICMSUFDest;
        internal string fvICMSUFRemet;

        // Methods
        internal void SetvBCUFDest(string vBCUFDest)
        {
            // Only VerificaCaracteres is applied, and its result is stored as returned.
            this.fvBCUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCUFDest);
        }

        internal void SetvBCFCPUFDest(string vBCFCPUFDest)
        {
            // This is the only setter in this class that also wraps the result in VerificaNulo.
            // VerificaNulo receives the text already returned by VerificaCaracteres, not the raw
            // input, so swapping the two calls changes what it sees.
            this.fvBCFCPUFDest = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPUFDest));
        }

        internal void SetpFCPUFDest(string pFCPUFDest)
        {
            this.fpFCPUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPUFDest);
        }

        internal void SetpICMSUFDest(string pICMSUFDest)
        {
            this.fpICMSUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSUFDest);
        }

        internal void SetpICMSInter(string pICMSInter)
        {
            this.fpICMSInter = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSInter);
        }

        internal void SetpICMSInterPart(string pICMSInterPart)
        {
            this.fpICMSInterPart = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSInterPart);
        }

        internal void SetvFCPUFDest(string vFCPUFDest)
        {
            this.fvFCPUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPUFDest);
        }

        internal void SetvICMSUFDest(string vICMSUFDest)
        {
            this.fvICMSUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSUFDest);
        }

        internal void SetvICMSUFRemet(string vICMSUFRemet)
        {
            this.fvICMSUFRemet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSUFRemet);
        }

        /// <summary>
        /// The getter returns the stored field unchanged. The setter routes through SetvBCUFDest,
        /// and XmlSerializer assigns through this setter during deserialization, so parsed XML gets
        /// the same processing as values set in code. Browsable(false) hides the property from
        /// design-time property grids.
        /// </summary>
        [Browsable(false)]
        public string vBCUFDest { get { return this.fvBCUFDest; } set { this.SetvBCUFDest(value); } }

        [Browsable(false)]
        public string vBCFCPUFDest { get { return this.fvBCFCPUFDest; } set { this.SetvBCFCPUFDest(value); } }

        [Browsable(false)]
        public string pFCPUFDest { get { return this.fpFCPUFDest; } set { this.SetpFCPUFDest(value); } }

        [Browsable(false)]
        public string pICMSUFDest { get { return this.fpICMSUFDest; } set { this.SetpICMSUFDest(value); } }

        [Browsable(false)]
        public string pICMSInter { get { return this.fpICMSInter; } set { this.SetpICMSInter(value); } }

        [Browsable(false)]
        public string pICMSInterPart { get { return this.fpICMSInterPart; } set { this.SetpICMSInterPart(value); } }

        [Browsable(false)]
        public string vFCPUFDest { get { return this.fvFCPUFDest; } set { this.SetvFCPUFDest(value); } }

        [Browsable(false)]
        public string vICMSUFDest { get { return this.fvICMSUFDest; } set { this.SetvICMSUFDest(value); } }

        [Browsable(false)]
        public string vICMSUFRemet { get { return this.fvICMSUFRemet; } set { this.SetvICMSUFRemet(value); } }

        /// <summary>
        /// Passes this instance to TObjectHelper.Free; the class has no cleanup of its own.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// Looks up a member by the name in AName through TObjectHelper and returns that helper's
        /// result unchanged.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed on by reference, so any change TObjectHelper makes to it is seen by
        /// the caller.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// RunClassConstructor makes the runtime execute the untClasseEnviNFe unit type's static
        /// constructor, if it has not already run. This puts unit-level initialization in place
        /// whichever class in the namespace is touched first.
        /// </summary>
        static TNFeInfNFeDetImpostoICMSUFDest()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }

    /// <summary>
    /// Unlike ICMSUFDest, every setter in TIS applies VerificaNulo to the VerificaCaracteres
    /// result, so all nine fields are processed the same way.
    /// </summary>
    [Serializable, XmlType(Namespace="http://www.portalfiscal.inf.br/nfe"), DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseEnviNFe")]
    public class TIS
    {
        // Fields
        internal string fcSTIS;
        internal string fcClassTribIS;
        internal string fvBCIS;
        internal string fpIS;
        internal string fpISEspec;
        internal string fadRemIS;
        internal string fuTrib;
        internal string fqTrib;
        internal string fvIS;

        // Methods
        internal void SetcSTIS(string cSTIS)
        {
            this.fcSTIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSTIS));
        }

        internal void SetcClassTribIS(string cClassTribIS)
        {
            this.fcClassTribIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cClassTribIS));
        }

        internal void SetvBCIS(string vBCIS)
        {
            this.fvBCIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCIS));
        }

        internal void SetpIS(string pIS)
        {
            this.fpIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pIS));
        }

        internal void SetpISEspec(string pISEspec)
        {
            this.fpISEspec = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pISEspec));
        }

        internal void SetadRemIS(string adRemIS)
        {
            this.fadRemIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemIS));
        }

        internal void SetuTrib(string uTrib)
        {
            this.fuTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uTrib));
        }

        internal void SetqTrib(string qTrib)
        {
            this.fqTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTrib));
        }

        internal void SetvIS(string vIS)
        {
            this.fvIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIS));
        }

        /// <summary>
        /// The property is named CSTIS while its field and setter use cSTIS. With no XmlElement
        /// override, the element is written and read as CSTIS.
        /// </summary>
        [Browsable(false)]
        public string CSTIS { get { return this.fcSTIS; } set { this.SetcSTIS(value); } }

        [Browsable(false)]
        public string cClassTribIS { get { return this.fcClassTribIS; } set { this.SetcClassTribIS(value); } }

        /// <summary>
        /// As with every TIS property, reading returns the field untouched, while assigning runs
        /// the matching Set method, whether the value comes from code or from deserialization.
        /// </summary>
        [Browsable(false)]
        public string vBCIS { get { return this.fvBCIS; } set { this.SetvBCIS(value); } }

        [Browsable(false)]
        public string pIS { get { return this.fpIS; } set { this.SetpIS(value); } }

        [Browsable(false)]
        public string pISEspec { get { return this.fpISEspec; } set { this.SetpISEspec(value); } }

        [Browsable(false)]
        public string adRemIS { get { return this.fadRemIS; } set { this.SetadRemIS(value); } }

        [Browsable(false)]
        public string uTrib { get { return this.fuTrib; } set { this.SetuTrib(value); } }

        [Browsable(false)]
        public string qTrib { get { return this.fqTrib; } set { this.SetqTrib(value); } }

        [Browsable(false)]
        public string vIS { get { return this.fvIS; } set { this.SetvIS(value); } }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Same unit initialization as in the class above, repeated so it happens even when TIS is
        /// the first class used.
        /// </summary>
        static TIS()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }

    /// <summary>
    /// Holds two scalar codes, an optional indicator and up to three nested groups: two choice
    /// slots and a typed credit-reversal group. Each choice slot writes at most one element per
    /// instance.
    /// </summary>
    [Serializable, DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseEnviNFe"), DesignerCategory("code"), XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TTribNFe
    {
        // Fields
        internal string fcST;
        internal string fcClassTrib;
        internal string findDoacao;
        /// <summary>
        /// indDoacao is paired with indDoacaoSpecified through the XmlSerializer Specified naming
        /// convention. indDoacao is written only when the flag is true, and the flag is set to true
        /// when the element is present on read.
        /// </summary>
        internal bool findDoacaoSpecified;
        /// <summary>
        /// Declared as object because it holds one of four group types; the element name comes from
        /// the runtime type, as listed on Item.
        /// </summary>
        internal object fitem;
        internal TEstornoCred fgEstornoCred;
        internal object fitem1;

        // Methods
        internal void SetcST(string cST)
        {
            this.fcST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST));
        }

        internal void SetcClassTrib(string cClassTrib)
        {
            this.fcClassTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cClassTrib));
        }

        internal void SetindDoacao(string indDoacao)
        {
            // Setting indDoacao leaves indDoacaoSpecified unchanged. Callers must also set the
            // flag, or the value is left out of the XML even though the field holds it.
            this.findDoacao = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDoacao));
        }

        [Browsable(false)]
        public string CST { get { return this.fcST; } set { this.SetcST(value); } }

        [Browsable(false)]
        public string cClassTrib { get { return this.fcClassTrib; } set { this.SetcClassTrib(value); } }

        [Browsable(false)]
        public string indDoacao { get { return this.findDoacao; } set { this.SetindDoacao(value); } }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; it only steers whether indDoacao is
        /// emitted.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool indDoacaoSpecified { get { return this.findDoacaoSpecified; } set { this.findDoacaoSpecified = value; } }

        /// <summary>
        /// The runtime type of the stored object selects the element name: a TCIBS instance is
        /// written as gIBSCBS and a TMonofasia as gIBSCBSMono. An object of any unlisted type makes
        /// serialization fail, and null writes nothing. No setter check applies to this slot.
        /// </summary>
        [XmlElement("gAjusteCompet", typeof(TAjusteCompet)), XmlElement("gIBSCBS", typeof(TCIBS)), XmlElement("gIBSCBSMono", typeof(TMonofasia)), XmlElement("gTransfCred", typeof(TTransfCred)), Browsable(false)]
        public object Item { get { return this.fitem; } set { this.fitem = value; } }

        /// <summary>
        /// Typed, so the element is always named gEstornoCred; null omits it.
        /// </summary>
        [Browsable(false)]
        public TEstornoCred gEstornoCred { get { return this.fgEstornoCred; } set { this.fgEstornoCred = value; } }

        /// <summary>
        /// Second choice slot, independent of Item: a TCredPresIBSZFM is written as gCredPresIBSZFM
        /// and a TCredPresOper as gCredPresOper.
        /// </summary>
        [XmlElement("gCredPresIBSZFM", typeof(TCredPresIBSZFM)), Browsable(false), XmlElement("gCredPresOper", typeof(TCredPresOper))]
        public object Item1 { get { return this.fitem1; } set { this.fitem1 = value; } }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit's static constructor before TTribNFe is first used, as in the other
        /// classes.
        /// </summary>
        static TTribNFe()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }

    /// <summary>
    /// Holds the two values written under gEstornoCred. Its setters apply only VerificaCaracteres,
    /// without VerificaNulo, unlike the scalar setters of TTribNFe.
    /// </summary>
    [Serializable, DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseEnviNFe"), DesignerCategory("code"), XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TEstornoCred
    {
        // Fields
        internal string fvIBSEstCred;
        internal string fvCBSEstCred;

        // Methods
        internal void SetvIBSEstCred(string vIBSEstCred)
        {
            this.fvIBSEstCred = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSEstCred);
        }

        internal void SetvCBSEstCred(string vCBSEstCred)
        {
            this.fvCBSEstCred = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSEstCred);
        }

        [Browsable(false)]
        public string vIBSEstCred { get { return this.fvIBSEstCred; } set { this.SetvIBSEstCred(value); } }

        [Browsable(false)]
        public string vCBSEstCred { get { return this.fvCBSEstCred; } set { this.SetvCBSEstCred(value); } }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TEstornoCred()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }

    /// <summary>
    /// Reached through TTribNFe.Item, where an instance is written as gAjusteCompet. Like
    /// TEstornoCred, its setters apply only VerificaCaracteres.
    /// </summary>
    [Serializable, DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038"), TUnitName("untClasseEnviNFe"), DesignerCategory("code"), XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TAjusteCompet
    {
        // Fields
        internal string fcompetApur;
        internal string fvIBS;
        internal string fvCBS;

        // Methods
        internal void SetcompetApur(string competApur)
        {
            this.fcompetApur = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(competApur);
        }

        internal void SetvIBS(string vIBS)
        {
            this.fvIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBS);
        }

        internal void SetvCBS(string vCBS)
        {
            this.fvCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBS);
        }

        /// <summary>
        /// DataType declares the element as the XML Schema gYearMonth type, but the property
        /// remains a string, so no date parsing or checking happens here. The text stored by
        /// SetcompetApur is what gets written.
        /// </summary>
        [XmlElement(DataType="gYearMonth"), Browsable(false)]
        public string competApur { get { return this.fcompetApur; } set { this.SetcompetApur(value); } }

        [Browsable(false)]
        public string vIBS { get { return this.fvIBS; } set { this.SetvIBS(value); } }

        [Browsable(false)]
        public string vCBS { get { return this.fvCBS; } set { this.SetvCBS(value); } }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Same unit initialization step as in every other class here, so using TAjusteCompet first
        /// still triggers it.
        /// </summary>
        static TAjusteCompet()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
}
