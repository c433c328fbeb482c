namespace untClasseEnviNFe
{
    using System;
    using System.Xml.Serialization;
    using Elrevia.Delphi;

    #pragma warning disable 1591

    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeSupl
    {
        internal TqrCodeCDATA fqrCode;

        [System.ComponentModel.Browsable(false)]
        public TqrCodeCDATA qrCode
        {
            get
            {
                TqrCodeCDATA Result = this.fqrCode;;
                return Result;
            }
            set
            {
                this.fqrCode = value;
            }
        }

        internal string furlChave;

        [System.ComponentModel.Browsable(false)]
        public string urlChave
        {
            get
            {
                string Result = this.furlChave;;
                return Result;
            }
            set
            {
                this.furlChave = value;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }


        static TNFeInfNFeSupl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
        }
    }

    #pragma warning disable 1591

    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TqrCodeCDATA
    {
        internal string fUrl;

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Url
        {
            get
            {
                string Result = this.fUrl;;
                return Result;
            }
            set
            {
                this.fUrl = value;
            }
        }

        internal System.Xml.XmlNode[] fqrCodeCDATA;

        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.Browsable(false)]
        public System.Xml.XmlNode[] qrCodeCDATA
        {
            get
            {
                System.Xml.XmlNode[] Result = this.GetqrCode();;
                return Result;
            }
            set
            {
                this.SetqrCode(value);
            }
        }

        internal System.Xml.XmlNode[] GetqrCode()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            System.Xml.XmlNode[] Result = new System.Xml.XmlNode[1];
            Result[0] = doc.CreateCDataSection(this.Url);

            return Result;
        }

        internal void SetqrCode(System.Xml.XmlNode[] qrCode)
        {
            if ((qrCode == null))
            {
                this.Url = null;
            }
            else if ((qrCode.Length != 1))
            {
                System.Windows.Forms.MessageBox.Show("Invalid array length " + Elrevia.Vcl.Units.SysUtils.IntToStr(qrCode.Length));
            }
            else
            {
                this.Url = qrCode[0].Value;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }


        static TqrCodeCDATA()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
        }
    }
}
