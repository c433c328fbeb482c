using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.DotNetHelpers;
using Elrevia.Vcl;
using untClasseEnviNFe;
using untTrataStrings;

namespace untClasseEnviNFe
{
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute("gPgto", Namespace="http://www.portalfiscal.inf.br/nfe")]
        [TUnitNameAttribute("untClasseEnviNFe")]
        public class TPgtoVincGPgto
        {
            internal string ftpMeioPgto;
            internal string fcNPJReceb;
            internal string fcNPJBasePSP;
            internal string fnPag;
            internal string fidTransacao;

            [Browsable(false)]
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string tpMeioPgto
            {
                get { string __unitResult; __unitResult = this.ftpMeioPgto; return __unitResult; }
                set { this.SettpMeioPgto(value); }
            }

            internal void SettpMeioPgto(string tpMeioPgto)
            {
                this.ftpMeioPgto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpMeioPgto);
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            [Browsable(false)]
            public string CNPJReceb
            {
                get { string __unitResult; __unitResult = this.fcNPJReceb; return __unitResult; }
                set { this.SetcNPJReceb(value); }
            }

            internal void SetcNPJReceb(string cNPJReceb)
            {
                this.fcNPJReceb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJReceb);
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            [Browsable(false)]
            public string CNPJBasePSP
            {
                get { string __unitResult; __unitResult = this.fcNPJBasePSP; return __unitResult; }
                set { this.SetcNPJBasePSP(value); }
            }

            internal void SetcNPJBasePSP(string cNPJBasePSP)
            {
                this.fcNPJBasePSP = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJBasePSP);
            }

            [Browsable(false)]
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
            public string nPag
            {
                get { string __unitResult; __unitResult = this.fnPag; return __unitResult; }
                set { this.SetnPag(value); }
            }

            internal void SetnPag(string nPag)
            {
                this.fnPag = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nPag);
            }

            [Browsable(false)]
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
            public string idTransacao
            {
                get { string __unitResult; __unitResult = this.fidTransacao; return __unitResult; }
                set { this.SetidTransacao(value); }
            }

            internal void SetidTransacao(string idTransacao)
            {
                this.fidTransacao = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(idTransacao);
            }
            public void Free()
            {
                TObjectHelper.Free(this);
            }
            [return:TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
            public __na21253d601aa31a4612b438b ClassType()
            {
                __na21253d601aa31a4612b438b __unitResult = default(__na21253d601aa31a4612b438b);
                __unitResult = TObjectHelper.ClassType(this);
                return __unitResult;
            }
            [TMethodAttribute(4u)]
            public static string ClassName(__na21253d601aa31a4612b438b Self)
            {
                string __unitResult = default(string);
                __unitResult = TObjectHelper.ClassName(Self);
                return __unitResult;
            }
            [TMethodAttribute(4u)]
            public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In]string Name)
            {
                bool __unitResult = default(bool);
                __unitResult = TObjectHelper.ClassNameIs(Self, Name);
                return __unitResult;
            }
            [TMethodAttribute(4u)]
            [return:TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
            public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
            {
                __na21253d601aa31a4612b438b __unitResult = default(__na21253d601aa31a4612b438b);
                __unitResult = TObjectHelper.ClassParent(Self);
                return __unitResult;
            }
            [TMethodAttribute(4u)]
            public static System.Type ClassInfo(__na21253d601aa31a4612b438b Self)
            {
                System.Type __unitResult = default(System.Type);
                __unitResult = TObjectHelper.ClassInfo(Self);
                return __unitResult;
            }
            [TMethodAttribute(4u)]
            public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
            {
                bool __unitResult = default(bool);
                __unitResult = TObjectHelper.InheritsFrom(Self, AClass);
                return __unitResult;
            }
            [TMethodAttribute(4u)]
            public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In]string AName)
            {
                System.Reflection.MemberInfo __unitResult = default(System.Reflection.MemberInfo);
                __unitResult = TObjectHelper.MethodAddress(Self, AName);
                return __unitResult;
            }
            [TMethodAttribute(4u)]
            public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
            {
                string __unitResult = default(string);
                __unitResult = TObjectHelper.MethodName(Self, ACode);
                return __unitResult;
            }
            public object FieldAddress([In]string AName)
            {
                object __unitResult = default(object);
                __unitResult = TObjectHelper.FieldAddress(this, AName);
                return __unitResult;
            }
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
            static TPgtoVincGPgto()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
            }
        }
}
