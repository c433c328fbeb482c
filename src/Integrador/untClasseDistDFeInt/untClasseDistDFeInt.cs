namespace untClasseDistDFeInt
{
    using System;
    using System.Xml.Serialization;
    using Elrevia.Delphi;
    using Elrevia.Vcl;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    [TUnitName("untClasseDistDFeInt")]
    public class distDFeInt : untClasseBase.TObjetoBase
    {
        
        private string tpAmbField;
        
        private string cUFAutorField;
        
        private bool cUFAutorFieldSpecified;

        private string itemField;

        private untClasseBase.TipoDocumento itemElementName;

        private object item1Field;
        
        private string versaoField;

        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string tpAmb
        {
            get { return this.tpAmbField; }
            set { this.tpAmbField = value; }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cUFAutor
        {
            get { return this.cUFAutorField; }
            set { this.cUFAutorField = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool cUFAutorSpecified
        {
            get { return this.cUFAutorFieldSpecified; }
            set { this.cUFAutorFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Item
        {
            get { return this.itemField; }
            set { this.itemField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public untClasseBase.TipoDocumento ItemElementName
        {
            get { return this.itemElementName; }
            set { this.itemElementName = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("consChNFe", typeof(distDFeIntConsChNFe))]
        [System.Xml.Serialization.XmlElementAttribute("consNSU", typeof(distDFeIntConsNSU))]
        [System.Xml.Serialization.XmlElementAttribute("distNSU", typeof(distDFeIntDistNSU))]
        [System.ComponentModel.BrowsableAttribute(false)]
        public object Item1
        {
            get { return this.item1Field; }
            set { this.item1Field = value; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string versao
        {
            get { return this.versaoField; }
            set { this.versaoField = value; }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseDistDFeInt")]
    public class distDFeIntConsChNFe
    {
        
        private string chNFeField;

        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string chNFe
        {
            get { return this.chNFeField; }
            set { this.chNFeField = value; }
        }

        #region .NET Methods
        /// <summary>
        /// Frees instance of the current object
        /// </summary>
        public void Free()
        {TObjectHelper.Free(this);}

        /// <summary>
        /// Returns class type metadata of the current object
        /// </summary>
        [TAliasType(typeof(TClass))]
        public TClass ClassType()
        {return TObjectHelper.ClassType(this);}

        /// <summary>
        /// Returns the class name
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static string ClassName(TClass Self)
        {return TObjectHelper.ClassName(Self);}

        /// <summary>
        /// Determines if classes have the same name
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static bool ClassNameIs(TClass Self, string Name)
        {return TObjectHelper.ClassNameIs(Self, Name);}

        /// <summary>
        /// Returns parent class type metadata
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        [TAliasType(typeof(TClass))]
        public static TClass ClassParent(TClass Self)
        {return TObjectHelper.ClassParent(Self);}

        /// <summary>
        /// Returns class type
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static Type ClassInfo(TClass Self)
        {return TObjectHelper.ClassInfo(Self);}

        /// <summary>
        /// Determines if class descends from another
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {return TObjectHelper.InheritsFrom(Self, AClass);}

        /// <summary>
        /// Returns method address by name
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static System.Reflection.MemberInfo MethodAddress(TClass Self, string AName)
        {return TObjectHelper.MethodAddress(Self, AName);}

        /// <summary>
        /// Returns name of the method pointed by a supplied address
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {return TObjectHelper.MethodName(Self, ACode);}

        /// <summary>
        /// Dynamically invokes a field of the object
        /// </summary>
        public object FieldAddress(string AName)
        {return TObjectHelper.FieldAddress(this, AName);}
        
        /// <summary>
        /// Runtime method that moves a message string ref parameter and passes it to the appropriate message handler
        /// </summary>
        public void Dispatch(ref object Message)
        {TObjectHelper.Dispatch(this, ref Message);}
        #endregion
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseDistDFeInt")]
    public class distDFeIntConsNSU
    {
        
        private string nSUField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string NSU
        {
            get { return this.nSUField; }
            set { this.nSUField = value; }
        }

        #region .NET Methods
        /// <summary>
        /// Frees instance of the current object
        /// </summary>
        public void Free()
        {TObjectHelper.Free(this);}

        /// <summary>
        /// Returns class type metadata of the current object
        /// </summary>
        [TAliasType(typeof(TClass))]
        public TClass ClassType()
        {return TObjectHelper.ClassType(this);}

        /// <summary>
        /// Returns the class name
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static string ClassName(TClass Self)
        {return TObjectHelper.ClassName(Self);}

        /// <summary>
        /// Determines if classes have the same name
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static bool ClassNameIs(TClass Self, string Name)
        {return TObjectHelper.ClassNameIs(Self, Name);}

        /// <summary>
        /// Returns parent class type metadata
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        [TAliasType(typeof(TClass))]
        public static TClass ClassParent(TClass Self)
        {return TObjectHelper.ClassParent(Self);}

        /// <summary>
        /// Returns class type
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static Type ClassInfo(TClass Self)
        {return TObjectHelper.ClassInfo(Self);}

        /// <summary>
        /// Determines if class descends from another
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {return TObjectHelper.InheritsFrom(Self, AClass);}

        /// <summary>
        /// Returns method address by name
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static System.Reflection.MemberInfo MethodAddress(TClass Self, string AName)
        {return TObjectHelper.MethodAddress(Self, AName);}

        /// <summary>
        /// Returns name of the method pointed by a supplied address
        /// </summary>
        [TMethod(MethodKind.Reintroduce)]
        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {return TObjectHelper.MethodName(Self, ACode);}

        /// <summary>
        /// Dynamically invokes a field of the object
        /// </summary>
        public object FieldAddress(string AName)
        {return TObjectHelper.FieldAddress(this, AName);}
        
        /// <summary>
        /// Runtime method that moves a message string ref parameter and passes it to the appropriate message handler
        /// </summary>
        public void Dispatch(ref object Message)
        {TObjectHelper.Dispatch(this, ref Message);}
        #endregion
    }
}
