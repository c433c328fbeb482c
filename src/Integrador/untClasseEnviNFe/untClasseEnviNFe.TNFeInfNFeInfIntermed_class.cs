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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
        [TUnitNameAttribute("untClasseEnviNFe")]
        public class TNFeInfNFeInfIntermed
        {
            internal string fcNPJ;
            internal string fidCadIntTran;

            [Browsable(false)]
            public string CNPJ
            {
                get { string __unitResult; __unitResult = this.fcNPJ; return __unitResult; }
                set { this.fcNPJ = value; }
            }

            [Browsable(false)]
            public string idCadIntTran
            {
                get { string __unitResult; __unitResult = this.fidCadIntTran; return __unitResult; }
                set { this.fidCadIntTran = value; }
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
            static TNFeInfNFeInfIntermed()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
            }
        }
}
