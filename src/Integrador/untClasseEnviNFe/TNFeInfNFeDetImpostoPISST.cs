namespace untClasseEnviNFe
{

    using System.Xml.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [global::Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoPISST {
        public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeDetImpostoPISST).TypeHandle) { } }
        
        internal string[] fitems;
        
        internal TributacaoPIS[] fitemsElementName;
        
        internal string fvPIS;
        
        internal string findSomaPISST;
        
        internal bool findSomaPISSTFieldSpecified;
        
        internal void SetvPIS(string vPIS) {
            this.fvPIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPIS);
        }
        
        internal void SetindSomaPISST(string indSomaPISST) {
            this.findSomaPISST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indSomaPISST));
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElement("qBCProd", typeof(string))]
        [System.Xml.Serialization.XmlElement("vBC", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlElement("vAliqProd", typeof(string))]
        [System.Xml.Serialization.XmlElement("pPIS", typeof(string))]
        public string[] Items {
            get {
                string[] COPY_items = this.fitems;
                return COPY_items;
            }
            set {
                this.fitems = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public TributacaoPIS[] ItemsElementName {
            get {
                TributacaoPIS[] COPY_itemsElementName = this.fitemsElementName;
                return COPY_itemsElementName;
            }
            set {
                this.fitemsElementName = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vPIS {
            get {
                string COPY_vPIS = this.fvPIS;
                return COPY_vPIS;
            }
            set {
                SetvPIS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string indSomaPISST {
            get {
                string COPY_indSomaPISST = this.findSomaPISST;
                return COPY_indSomaPISST;
            }
            set {
                SetindSomaPISST(value);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool indSomaPISSTSpecified {
            get {
                bool COPY_indSomaPISSTFieldSpecified = this.findSomaPISSTFieldSpecified;
                return COPY_indSomaPISSTFieldSpecified;
            }
            set {
                this.findSomaPISSTFieldSpecified = value;
            }
        }

        public void SetaOcorItems(int Tam) {
            TNFeInfNFeDetImpostoPISST Self = this;
            string[] FItems = Self.fitems;
            int TempLen = Tam;
            if (Tam < 0) {
                TempLen = 0;
            }
            string[] Result = new string[TempLen];
            string[] TempResult = Result;
            if ((Tam > 0) && (FItems != null)) {
                int DataLen = FItems.Length;
                if (DataLen > Tam) {
                    DataLen = Tam;
                }
                if (DataLen > 0) {
                    global::System.Array.Copy(FItems, TempResult, DataLen);
                }
            }
            Self.fitems = Result;
            TNFeInfNFeDetImpostoPISST Self2 = this;
            TributacaoPIS[] TempFitemsElementName = Self2.fitemsElementName;
            int TempLen2 = Tam;
            if (Tam < 0) {
                TempLen2 = 0;
            }
            TributacaoPIS[] Result2 = new TributacaoPIS[TempLen2];
            TributacaoPIS[] TempResult2 = Result2;
            if ((Tam > 0) && (TempFitemsElementName != null)) {
                int DataLen2 = TempFitemsElementName.Length;
                if (DataLen2 > Tam) {
                    DataLen2 = Tam;
                }
                if (DataLen2 > 0) {
                    global::System.Array.Copy(TempFitemsElementName, TempResult2, DataLen2);
                }
            }
            Self2.fitemsElementName = Result2;
        }
        /// <summary>Calls <see cref="TObject.Free"/> on the object.</summary>
        public void Free() {
            global::Elrevia.Delphi.TObjectHelper.Free(this);
        }
        /// <summary>Gets the object's <see cref="TClass"/>.</summary>
        /// <returns>The object's <see cref="TClass"/>.</returns>
        [return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public global::Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>Gets an object's class name.</summary>
        /// <param name="Self">The object to get the class name for.</param>
        /// <returns>The class name of <paramref name="Self"/>.</returns>
        [global::Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self) {
            return global::Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        /// <summary>Determines whether the specified class name is equal to an object's class name.</summary>
        /// <param name="Self">The object to retrieve the class name for.</param>
        /// <param name="Name">A class name to test against <paramref name="Self"/>'s class name.</param>
        /// <returns>True if <paramref name="Name"/> matches the class at any level in the type hierarchy.</returns>
        [global::Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        /// <summary>Gets an object's parent class type.</summary>
        /// <param name="Self">The object to retrieve the parent class type of.</param>
        /// <returns><paramref name="Self"/>'s parent class type.</returns>
        [global::Elrevia.Delphi.TMethodAttribute(4u)]
        [return: global::Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return global::Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        /// <summary>Returns the <see cref="Type"/> object of an object.</summary>
        /// <param name="Self">The object to retrieve the <see cref="Type"/> of.</param>
        /// <returns>The <see cref="Type"/> of <paramref name="Self"/>.</returns>
        [global::Elrevia.Delphi.TMethodAttribute(4u)]
        public static global::System.Type ClassInfo(MetaClass Self) {
            return global::Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        /// <summary>Determines whether an object or class inherits from a specified class reference type.</summary>
        /// <param name="Self">The object or class to inspect into.</param>
        /// <param name="AClass">The class to test <paramref name="Self"/> against.</param>
        /// <returns>True if <paramref name="Self"/> is <paramref name="AClass"/> or inherits from <paramref name="AClass"/>.</returns>
        [global::Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, global::Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        /// <summary>Gets the method address for a specified method name.</summary>
        /// <param name="Self">The object or class to get the method address in.</param>
        /// <param name="AName">The name of the method to get the address for.</param>
        /// <returns>The method address for the named method, or nil if there is no match.</returns>
        [global::Elrevia.Delphi.TMethodAttribute(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return global::Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        /// <summary>Gets the name of a method at a specified address.</summary>
        /// <param name="Self">The object or class to get the method name from.</param>
        /// <param name="ACode">The code address of the requested method.</param>
        /// <returns>The name of the method at <paramref name="ACode"/>.</returns>
        [global::Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, global::System.Reflection.MemberInfo ACode) {
            return global::Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        /// <summary>Gets the address of a field in an object.</summary>
        /// <param name="AName">The name of the field to get the address of.</param>
        /// <returns>The address of the field named <paramref name="AName"/> in the specified instance.</returns>
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        /// <summary>Dispatches the specified message to the object.</summary>
        /// <param name="Message">The message to dispatch.</param>
        public void Dispatch(ref object Message) {
            global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeDetImpostoPISST() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
}
