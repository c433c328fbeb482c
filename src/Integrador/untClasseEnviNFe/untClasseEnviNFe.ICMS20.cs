using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Elrevia.Delphi;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using untClasseEnviNFe.Units;
using untTrataStrings.Units;

namespace untClasseEnviNFe
{
        [Serializable]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
        [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
        [TUnitNameAttribute("untClasseEnviNFe")]
		public partial class TNFeInfNFeDetImpostoICMSICMS20
		{
			public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeDetImpostoICMSICMS20).TypeHandle) { } }
            internal string forig;
            internal string fcST;
            internal string fmodBC;
            internal string fpRedBC;
            internal string fvBC;
            internal string fpICMS;
            internal string fvICMS;
            internal string fvBCFCP;
            internal string fpFCP;
            internal string fvFCP;
            internal string fvICMSDeson;
            internal string fmotDesICMS;
            internal string findDeduzDeson;
            internal bool findDeduzDesonSpecified;
            
            internal void Setorig(string orig) {
                forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
            }
            
            internal void SetcST(string cST) {
                fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
            }
            
            internal void SetmodBC(string modBC) {
                fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
            }
            
            internal void SetpRedBC(string pRedBC) {
                fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBC);
            }
            
            internal void SetvBC(string vBC) {
                fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
            }
            
            internal void SetpICMS(string pICMS) {
                fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
            }
            
            internal void SetvICMS(string vICMS) {
                fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
            }
            
            internal void SetvBCFCP(string vBCFCP) {
                fvBCFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP));
            }
            
            internal void SetpFCP(string pFCP) {
                fpFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP));
            }
            
            internal void SetvFCP(string vFCP) {
                fvFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP));
            }
            
            internal void SetvICMSDeson(string vICMSDeson) {
                fvICMSDeson = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson));
            }
            
            internal void SetmotDesICMS(string motDesICMS) {
                fmotDesICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS));
            }
            
            internal void SetindDeduzDeson(string indDeduzDeson) {
                findDeduzDeson = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDeduzDeson);
            }
            
            [Browsable(false)]
			public string orig {
                get {
                    string retorno = this.forig;
                    return retorno;
                }
                set {
                    this.Setorig(value);
                }
            }
            
            [Browsable(false)]
			public string CST {
                get {
                    string retorno = this.fcST;
                    return retorno;
                }
                set {
                    this.SetcST(value);
                }
            }
            
            [Browsable(false)]
			public string modBC {
                get {
                    string retorno = this.fmodBC;
                    return retorno;
                }
                set {
                    this.SetmodBC(value);
                }
            }

            [Browsable(false)]
			public string pRedBC {
                get {
                    string retorno = this.fpRedBC;
                    return retorno;
                }
                set {
                    this.SetpRedBC(value);
                }
            }
            
            [Browsable(false)]
			public string vBC {
                get {
                    string retorno = this.fvBC;
                    return retorno;
                }
                set {
                    this.SetvBC(value);
                }
            }
            
            [Browsable(false)]
			public string pICMS {
                get {
                    string retorno = this.fpICMS;
                    return retorno;
                }
                set {
                    this.SetpICMS(value);
                }
            }
            
            [Browsable(false)]
			public string vICMS {
                get {
                    string retorno = this.fvICMS;
                    return retorno;
                }
                set {
                    this.SetvICMS(value);
                }
            }

            [Browsable(false)]
			public string vBCFCP {
                get {
                    string retorno = this.fvBCFCP;
                    return retorno;
                }
                set {
                    this.SetvBCFCP(value);
                }
            }
            
            [Browsable(false)]
			public string pFCP {
                get {
                    string retorno = this.fpFCP;
                    return retorno;
                }
                set {
                    this.SetpFCP(value);
                }
            }
            
            [Browsable(false)]
			public string vFCP {
                get {
                    string retorno = this.fvFCP;
                    return retorno;
                }
                set {
                    this.SetvFCP(value);
                }
            }
            
            [Browsable(false)]			
            public string vICMSDeson {
                get {
                    string retorno = this.fvICMSDeson;
                    return retorno;
                }
                set {
                    this.SetvICMSDeson(value);
                }
            }
            
            [Browsable(false)]
			public string motDesICMS {
                get {
                    string retorno = this.fmotDesICMS;
                    return retorno;
                }
                set {
                    this.SetmotDesICMS(value);
                }
            }
            
            [Browsable(false)]
			public string indDeduzDeson {
                get {
                    string retorno = this.findDeduzDeson;
                    return retorno;
                }
                set {
                    this.SetindDeduzDeson(value);
                }
            }
            
            [Browsable(false)]
            [XmlIgnore()]
            public bool indDeduzDesonSpecified {
                get {
                    bool retorno = this.findDeduzDesonSpecified;
                    return retorno;
                }
                set {
                    this.findDeduzDesonSpecified = value;
                }
            }

            public void Free()
              { TObjectHelper.Free(this); }
            
            #region TObject methods
            
            [return: TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
            public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
              { return TObjectHelper.ClassType(this); }

            [TMethodAttribute(4u)]
            public static string ClassName(TNFeInfNFeDetImpostoICMSICMS20.MetaClass Self) {
                return TObjectHelper.ClassName(Self);
            }
            
            [TMethodAttribute(4u)]
            public static Boolean ClassNameIs(TNFeInfNFeDetImpostoICMSICMS20.MetaClass Self, [In] String Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethodAttribute(4u)]
            [return: TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
            public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMS20.MetaClass Self)
            {
                return TObjectHelper.ClassParent(Self); 
            }
            
            [TMethodAttribute(4u)]
            public static Type ClassInfo(TNFeInfNFeDetImpostoICMSICMS20.MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
            
            [TMethodAttribute(4u)]
            public static Boolean InheritsFrom(TNFeInfNFeDetImpostoICMSICMS20.MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }
            
            [TMethodAttribute(4u)]
            public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMS20.MetaClass Self, [In] String AName)
            {
                return TObjectHelper.MethodAddress(Self, AName); 
            }
            
            [TMethodAttribute(4u)]
            public static String MethodName(TNFeInfNFeDetImpostoICMSICMS20.MetaClass Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode); 
            }
            
            public object FieldAddress([In] String AName) { return TObjectHelper.FieldAddress(this, AName); }
            
            public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
            
            #endregion

            static TNFeInfNFeDetImpostoICMSICMS20() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
            }

        }
    
        [Serializable]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
        [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
        [TUnitNameAttribute("untClasseEnviNFe")]
        public partial class TNFeInfNFeDetImpostoICMSICMS30
        {
            public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeDetImpostoICMSICMS30).TypeHandle) { } }
            internal string forig;
            internal string fcST;
            internal string fmodBCST;
            internal string fpMVAST;
            internal string fpRedBCST;
            internal string fvBCST;
            internal string fpICMSST;
            internal string fvICMSST;
            internal string fvBCFCPST;
            internal string fpFCPST;
            internal string fvFCPST;
            internal string fvICMSDeson;
            internal string fmotDesICMS;
            internal string findDeduzDeson;
            internal bool findDeduzDesonSpecified;

            internal void Setorig(string orig) {
                forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
            }
            
            internal void SetcST(string cST) {
                fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
            }
            
            internal void SetmodBCST(string modBCST) {
                fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
            }
            
            internal void SetpMVAST(string pMVAST) {
                fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST));
            }
            
            internal void SetpRedBCST(string pRedBCST) {
                fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST));
            }
            
            internal void SetvBCST(string vBCST) {
                fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
            }
            
            internal void SetpICMSST(string pICMSST) {
                fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
            }
            
            internal void SetvICMSST(string vICMSST) {
                fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
            }

            internal void SetvBCFCPST(string vBCFCPST) {
                fvBCFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST));
            }
            
            internal void SetpFCPST(string pFCPST) {
                fpFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST));
            }
            
            internal void SetvFCPST(string vFCPST) {
                fvFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST));
            }
            
            internal void SetvICMSDeson(string vICMSDeson) {
                fvICMSDeson = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson));
            }
            
            internal void SetmotDesICMS(string motDesICMS) {
                fmotDesICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS));
            }
            
            internal void SetindDeduzDeson(string indDeduzDeson) {
                findDeduzDeson = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDeduzDeson);
            }
            
            [Browsable(false)]
			public string orig {
                get {
                    string retorno = this.forig;
                    return retorno;
                }
                set {
                    this.Setorig(value);
                }
            }
            
            [Browsable(false)]
			public string CST {
                get {
                    string retorno = this.fcST;
                    return retorno;
                }
                set {
                    this.SetcST(value);
                }
            }
            
            [Browsable(false)]
			public string modBCST {
                get {
                    string retorno = this.fmodBCST;
                    return retorno;
                }
                set {
                    this.SetmodBCST(value);
                }
            }

            [Browsable(false)]
			public string pMVAST {
                get {
                    string retorno = this.fpMVAST;
                    return retorno;
                }
                set {
                    this.SetpMVAST(value);
                }
            }
            
            [Browsable(false)]
			public string pRedBCST {
                get {
                    string retorno = this.fpRedBCST;
                    return retorno;
                }
                set {
                    this.SetpRedBCST(value);
                }
            }
            
            [Browsable(false)]
			public string vBCST {
                get {
                    string retorno = this.fvBCST;
                    return retorno;
                }
                set {
                    this.SetvBCST(value);
                }
            }
            
            [Browsable(false)]
			public string pICMSST {
                get {
                    string retorno = this.fpICMSST;
                    return retorno;
                }
                set {
                    this.SetpICMSST(value);
                }
            }
            
            [Browsable(false)]
			public string vICMSST {
                get {
                    string retorno = this.fvICMSST;
                    return retorno;
                }
                set {
                    this.SetvICMSST(value);
                }
            }

            [Browsable(false)]
			public string vBCFCPST {
                get {
                    string retorno = this.fvBCFCPST;
                    return retorno;
                }
                set {
                    this.SetvBCFCPST(value);
                }
            }
            
            [Browsable(false)]
			public string pFCPST {
                get {
                    string retorno = this.fpFCPST;
                    return retorno;
                }
                set {
                    this.SetpFCPST(value);
                }
            }
            
            [Browsable(false)]
			public string vFCPST {
                get {
                    string retorno = this.fvFCPST;
                    return retorno;
                }
                set {
                    this.SetvFCPST(value);
                }
            }
            
            [Browsable(false)]
			public string vICMSDeson {
                get {
                    string retorno = this.fvICMSDeson;
                    return retorno;
                }
                set {
                    this.SetvICMSDeson(value);
                }
            }
            
            [Browsable(false)]
			public string motDesICMS {
                get {
                    string retorno = this.fmotDesICMS;
                    return retorno;
                }
                set {
                    this.SetmotDesICMS(value);
                }
            }
            
            [Browsable(false)]
			public string indDeduzDeson {
                get {
                    string retorno = this.findDeduzDeson;
                    return retorno;
                }
                set {
                    this.SetindDeduzDeson(value);
                }
            }
            
            [Browsable(false)]
            [XmlIgnore()]
            public bool indDeduzDesonSpecified {
                get {
                    bool retorno = this.findDeduzDesonSpecified;
                    return retorno;
                }
                set {
                    this.findDeduzDesonSpecified = value;
                }
            }

            public void Free()
              { TObjectHelper.Free(this); }
            
            #region TObject methods
            
            [return: TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
            public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
              { return TObjectHelper.ClassType(this); }

            [TMethodAttribute(4u)]
            public static string ClassName(TNFeInfNFeDetImpostoICMSICMS30.MetaClass Self) {
                return TObjectHelper.ClassName(Self);
            }
            
            [TMethodAttribute(4u)]
            public static Boolean ClassNameIs(TNFeInfNFeDetImpostoICMSICMS30.MetaClass Self, [In] String Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethodAttribute(4u)]
            [return: TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
            public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMS30.MetaClass Self)
            {
                return TObjectHelper.ClassParent(Self); 
            }
            
            [TMethodAttribute(4u)]
            public static Type ClassInfo(TNFeInfNFeDetImpostoICMSICMS30.MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
            
            [TMethodAttribute(4u)]
            public static Boolean InheritsFrom(TNFeInfNFeDetImpostoICMSICMS30.MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }
            
            [TMethodAttribute(4u)]
            public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMS30.MetaClass Self, [In] String AName)
            {
                return TObjectHelper.MethodAddress(Self, AName); 
            }
            
            [TMethodAttribute(4u)]
            public static String MethodName(TNFeInfNFeDetImpostoICMSICMS30.MetaClass Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode); 
            }
            
            public object FieldAddress([In] String AName) { return TObjectHelper.FieldAddress(this, AName); }
            
            public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
            
            #endregion

            static TNFeInfNFeDetImpostoICMSICMS30() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
            }
        }

        [Serializable]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
        [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
        [TUnitNameAttribute("untClasseEnviNFe")]
        public partial class TNFeInfNFeDetImpostoICMSICMS40
        {
            public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeDetImpostoICMSICMS40).TypeHandle) { } }
            internal string forig;
            internal string fcST;
            internal string fvICMSDeson;
            internal string fmotDesICMS;
            internal string findDeduzDeson;
            internal bool findDeduzDesonSpecified;

            internal void Setorig(string orig) {
                forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
            }
            
            internal void SetcST(string cST) {
                fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
            }
            
            internal void SetvICMSDeson(string vICMSDeson) {
                fvICMSDeson = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson));
            }
            
            internal void SetmotDesICMS(string motDesICMS) {
                fmotDesICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS));
            }
            
            internal void SetindDeduzDeson(string indDeduzDeson) {
                findDeduzDeson = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDeduzDeson);
            }
            
            [Browsable(false)]
            public string orig {
                get {
                    string retorno = this.forig;
                    return retorno;
                }
                set {
                    this.Setorig(value);
                }
            }
            
            [Browsable(false)]
            public string CST {
                get {
                    string retorno = this.fcST;
                    return retorno;
                }
                set {
                    this.SetcST(value);
                }
            }
            
            [Browsable(false)]
            public string vICMSDeson {
                get {
                    string retorno = this.fvICMSDeson;
                    return retorno;
                }
                set {
                    this.SetvICMSDeson(value);
                }
            }
            
            [Browsable(false)]
            public string motDesICMS {
                get {
                    string retorno = this.fmotDesICMS;
                    return retorno;
                }
                set {
                    this.SetmotDesICMS(value);
                }
            }
            
            [Browsable(false)]
            public string indDeduzDeson {
                get {
                    string retorno = this.findDeduzDeson;
                    return retorno;
                }
                set {
                    this.SetindDeduzDeson(value);
                }
            }
            
            [Browsable(false)]
            [XmlIgnore()]
            public bool indDeduzDesonSpecified {
                get {
                    bool retorno = this.findDeduzDesonSpecified;
                    return retorno;
                }
                set {
                    this.findDeduzDesonSpecified = value;
                }
            }

            public void Free()
              { TObjectHelper.Free(this); }
            
            #region TObject methods
            
            [return: TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
            public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
              { return TObjectHelper.ClassType(this); }

            [TMethodAttribute(4u)]
            public static string ClassName(TNFeInfNFeDetImpostoICMSICMS40.MetaClass Self) {
                return TObjectHelper.ClassName(Self);
            }
            
            [TMethodAttribute(4u)]
            public static Boolean ClassNameIs(TNFeInfNFeDetImpostoICMSICMS40.MetaClass Self, [In] String Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethodAttribute(4u)]
            [return: TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
            public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMS40.MetaClass Self)
            {
                return TObjectHelper.ClassParent(Self); 
            }
            
            [TMethodAttribute(4u)]
            public static Type ClassInfo(TNFeInfNFeDetImpostoICMSICMS40.MetaClass Self) { return TObjectHelper.ClassInfo(Self); }
            
            [TMethodAttribute(4u)]
            public static Boolean InheritsFrom(TNFeInfNFeDetImpostoICMSICMS40.MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }
            
            [TMethodAttribute(4u)]
            public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMS40.MetaClass Self, [In] String AName)
            {
                return TObjectHelper.MethodAddress(Self, AName); 
            }
            
            [TMethodAttribute(4u)]
            public static String MethodName(TNFeInfNFeDetImpostoICMSICMS40.MetaClass Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode); 
            }
            
            public object FieldAddress([In] String AName) { return TObjectHelper.FieldAddress(this, AName); }
            
            public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
            
            #endregion

            static TNFeInfNFeDetImpostoICMSICMS40() {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
            }
        }
}
