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
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
        [TUnitNameAttribute("untClasseEnviNFe")]
        public class TNFeInfNFeInfAdic
        {
            internal string finfAdFisco;
            internal string finfCpl;
            internal TNFeInfNFeInfAdicObsCont[] fobsCont;
            internal TNFeInfNFeInfAdicObsFisco[] fobsFisco;
            internal TNFeInfNFeInfAdicProcRef[] fprocRef;

            [Browsable(false)]
            public string infAdFisco
            {
                get { string __unitResult; __unitResult = this.finfAdFisco; return __unitResult; }
                set { this.SetinfAdFisco(value); }
            }

            internal void SetinfAdFisco(string infAdFisco)
            {
                this.finfAdFisco = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(infAdFisco));
            }

            [Browsable(false)]
            public string infCpl
            {
                get { string __unitResult; __unitResult = this.finfCpl; return __unitResult; }
                set { this.SetinfCpl(value); }
            }

            internal void SetinfCpl(string infCpl)
            {
                this.finfCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(Elrevia.Vcl.Units.SysUtils.Trim(infCpl));
            }

            [Browsable(false)]
            [System.Xml.Serialization.XmlElementAttribute("obsCont")]
            public TNFeInfNFeInfAdicObsCont[] obsCont
            {
                get { TNFeInfNFeInfAdicObsCont[] __unitResult; __unitResult = this.fobsCont; return __unitResult; }
                set { this.fobsCont = value; }
            }

            [System.Xml.Serialization.XmlElementAttribute("obsFisco")]
            [Browsable(false)]
            public TNFeInfNFeInfAdicObsFisco[] obsFisco
            {
                get { TNFeInfNFeInfAdicObsFisco[] __unitResult; __unitResult = this.fobsFisco; return __unitResult; }
                set { this.fobsFisco = value; }
            }

            [Browsable(false)]
            [System.Xml.Serialization.XmlElementAttribute("procRef")]
            public TNFeInfNFeInfAdicProcRef[] procRef
            {
                get { TNFeInfNFeInfAdicProcRef[] __unitResult; __unitResult = this.fprocRef; return __unitResult; }
                set { this.fprocRef = value; }
            }

            public void SetaOcorObsCont(int Tam)
            {
                TNFeInfNFeInfAdicObsCont[] anterior = this.fobsCont;
                TNFeInfNFeInfAdicObsCont[] novo = new TNFeInfNFeInfAdicObsCont[Tam < 0 ? 0 : Tam];
                if (Tam > 0 && anterior != null)
                {
                    int quantidade = anterior.Length;
                    if (quantidade > Tam)
                        quantidade = Tam;
                    if (quantidade > 0)
                        System.Array.Copy(anterior, novo, quantidade);
                }
                this.fobsCont = novo;
                for (int indice = 0; indice < Tam; indice++)
                    this.obsCont[indice] = new TNFeInfNFeInfAdicObsCont();
            }

            public void SetaOcorObsFisco(int Tam)
            {
                TNFeInfNFeInfAdicObsFisco[] anterior = this.fobsFisco;
                TNFeInfNFeInfAdicObsFisco[] novo = new TNFeInfNFeInfAdicObsFisco[Tam < 0 ? 0 : Tam];
                if (Tam > 0 && anterior != null)
                {
                    int quantidade = anterior.Length;
                    if (quantidade > Tam)
                        quantidade = Tam;
                    if (quantidade > 0)
                        System.Array.Copy(anterior, novo, quantidade);
                }
                this.fobsFisco = novo;
                for (int indice = 0; indice < Tam; indice++)
                    this.obsFisco[indice] = new TNFeInfNFeInfAdicObsFisco();
            }

            public void SetaOcorProcRef(int Tam)
            {
                TNFeInfNFeInfAdicProcRef[] anterior = this.fprocRef;
                TNFeInfNFeInfAdicProcRef[] novo = new TNFeInfNFeInfAdicProcRef[Tam < 0 ? 0 : Tam];
                if (Tam > 0 && anterior != null)
                {
                    int quantidade = anterior.Length;
                    if (quantidade > Tam)
                        quantidade = Tam;
                    if (quantidade > 0)
                        System.Array.Copy(anterior, novo, quantidade);
                }
                this.fprocRef = novo;
                for (int indice = 0; indice < Tam; indice++)
                    this.procRef[indice] = new TNFeInfNFeInfAdicProcRef();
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
            static TNFeInfNFeInfAdic()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
            }
        }
}
