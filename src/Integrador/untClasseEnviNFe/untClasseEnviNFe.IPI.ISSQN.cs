/*
 * Defines XML-serializable holders for the groups named by these classes, and each one keeps its
 * values as strings in internal fields behind public properties. Most setters send incoming text
 * through TratamentoStrings.VerificaCaracteres, and several then pass that result through
 * VerificaNulo before storing it. Getters return the stored field unchanged. XmlSerializer assigns
 * through the public setters, so values read from XML take the same path as values set from code.
 * TIpi holds either a TIpiIPINT or a TIpiIPITrib in one Item slot, and the runtime type decides
 * the element name written. TIpiIPITrib keeps two parallel arrays, one of values and one of
 * element names, which SetaOcorItems resizes together.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using System.Xml.Serialization;
using TratamentoStrings = untTrataStrings.Units.untTrataStrings;

namespace untClasseEnviNFe
{
        /// <summary>
        /// Holds four token strings plus one child object in Item. Serializable marks instances for
        /// runtime serialization, and DebuggerStepThrough makes the debugger step over these
        /// members. AnonymousType = true makes the serializer write no schema type name for this
        /// class.
        /// </summary>
        [Serializable()]
        [
        DesignerCategory("code"),
        TUnitName("untClasseEnviNFe"),
        DebuggerStepThrough(),
        GeneratedCode("xsd", "2.0.50727.42"),
        XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
        public class TIpi
        {
            /// <summary>
            /// Backing field for CNPJProd. Only SetcNPJProd writes it, so it holds the VerificaNulo
            /// result of the VerificaCaracteres output, or null before any assignment.
            /// </summary>
            internal string fcNPJProd;

            /// <summary>
            /// Backing field for cSelo, written only by SetcSelo with the same two-step processing.
            /// </summary>
            internal string fcSelo;

            /// <summary>
            /// Backing field for qSelo, written only by SetqSelo with the same two-step processing.
            /// </summary>
            internal string fqSelo;

            /// <summary>
            /// Backing field for cEnq. Unlike the other three strings in this class, it receives
            /// only the VerificaCaracteres result, with no VerificaNulo step.
            /// </summary>
            internal string fcEnq;

            /// <summary>
            /// Stores whichever child object was assigned to Item. It is declared as object so it
            /// can hold either of the two types listed on Item, and assignment does not check the
            /// type.
            /// </summary>
            internal object fitem;

            /// <summary>
            /// Applies VerificaCaracteres first and passes its result to VerificaNulo. VerificaNulo
            /// therefore sees the already processed text, not the raw argument, so swapping the
            /// calls could change what is stored.
            /// </summary>
            internal void SetcNPJProd(string cNPJProd)
            {
                this.fcNPJProd = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(cNPJProd));
            }

            /// <summary>
            /// Same nested VerificaCaracteres then VerificaNulo processing as SetcNPJProd, stored
            /// into fcSelo.
            /// </summary>
            internal void SetcSelo(string cSelo)
            {
                this.fcSelo = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(cSelo));
            }

            /// <summary>
            /// Same nested processing as SetcNPJProd, stored into fqSelo. The quantity stays a
            /// string, and no numeric parsing happens here.
            /// </summary>
            internal void SetqSelo(string qSelo)
            {
                this.fqSelo = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(qSelo));
            }

            /// <summary>
            /// Only VerificaCaracteres is applied, so whatever it returns for empty or null input
            /// is stored as is.
            /// </summary>
            internal void SetcEnq(string cEnq)
            {
                this.fcEnq = TratamentoStrings.VerificaCaracteres(cEnq);
            }

            /// <summary>
            /// DataType token makes XmlSerializer treat the text as xs:token, and Browsable(false)
            /// hides the property from designer property grids. The setter delegates to SetcNPJProd
            /// so that code assignments and XML reads are processed the same way.
            /// </summary>
            [XmlElement(DataType = "token")]
            [
            Browsable(false)]
            public string CNPJProd
            {
                get
                {
                    string Result = this.fcNPJProd;
                    return Result;
                }
                set
                {
                    this.SetcNPJProd((string)value);
                }
            }

            /// <summary>
            /// Token element whose setter routes through SetcSelo, so the stored text is the
            /// processed value, not the raw one.
            /// </summary>
            [XmlElement(DataType = "token")]
            [
            Browsable(false)]
            public string cSelo
            {
                get
                {
                    string Result = this.fcSelo;
                    return Result;
                }
                set
                {
                    this.SetcSelo((string)value);
                }
            }

            /// <summary>
            /// Token element whose setter routes through SetqSelo before storing.
            /// </summary>
            [XmlElement(DataType = "token")]
            [
            Browsable(false)]
            public string qSelo
            {
                get
                {
                    string Result = this.fqSelo;
                    return Result;
                }
                set
                {
                    this.SetqSelo((string)value);
                }
            }

            /// <summary>
            /// Token element whose setter routes through SetcEnq, so it gets only the
            /// VerificaCaracteres step.
            /// </summary>
            [XmlElement(DataType = "token")]
            [
            Browsable(false)]
            public string cEnq
            {
                get
                {
                    string Result = this.fcEnq;
                    return Result;
                }
                set
                {
                    this.SetcEnq((string)value);
                }
            }

            /// <summary>
            /// The two XmlElement attributes map runtime type to element name. A TIpiIPINT instance
            /// is written as IPINT and a TIpiIPITrib as IPITrib, and reading either element creates
            /// the matching type. Any other type is accepted by the setter, but XmlSerializer
            /// throws when it writes the object.
            /// </summary>
            [XmlElement("IPINT", typeof(TIpiIPINT))]
            [XmlElement("IPITrib", typeof(TIpiIPITrib))]
            [
            Browsable(false)]
            public object Item
            {
                get
                {
                    object Result = this.fitem;
                    return Result;
                }
                set
                {
                    // Stored without processing or a type check. The cast to object has no effect.
                    this.fitem = (object)value;
                }
            }

            /// <summary>
            /// Forwards to TObjectHelper.Free with this instance. The class itself clears none of
            /// its fields.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }

            /// <summary>
            /// This static member and the ones after it through MethodName take the target as an
            /// explicit Self parameter and return TObjectHelper's result unchanged. ClassType,
            /// FieldAddress and Dispatch pass this instead.
            /// </summary>
            [TMethod(4u)]
            public static string ClassName(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            public __na21253d601aa31a4612b438b ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(4u)]
            public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In()]string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethod(4u)]
            public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(4u)]
            public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(4u)]
            public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(4u)]
            public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In()]string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(4u)]
            public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            /// <summary>
            /// AName is passed straight through, so the lookup and its result on an unknown name
            /// depend entirely on TObjectHelper.FieldAddress.
            /// </summary>
            public object FieldAddress([In()]string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            /// <summary>
            /// Message is passed by reference, so TObjectHelper.Dispatch can replace the caller's
            /// object.
            /// </summary>
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
        }

        /// <summary>
        /// Carries only CST. When placed in TIpi.Item, it is written under the IPINT element name.
        /// </summary>
        [Serializable()]
        [
        DesignerCategory("code"),
        TUnitName("untClasseEnviNFe"),
        DebuggerStepThrough(),
        GeneratedCode("xsd", "2.0.50727.42"),
        XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
        public class TIpiIPINT
        {
            /// <summary>
            /// Backing field for CST, written only by SetcST.
            /// </summary>
            internal string fcST;

            /// <summary>
            /// Only VerificaCaracteres is applied, with no VerificaNulo step, so null or empty
            /// handling is whatever that helper returns.
            /// </summary>
            internal void SetcST(string cST)
            {
                this.fcST = TratamentoStrings.VerificaCaracteres(cST);
            }

            /// <summary>
            /// Has no XmlElement attribute, so the element name is the property name CST with the
            /// default string data type.
            /// </summary>
            [Browsable(false)]
            public string CST
            {
                get
                {
                    string Result = this.fcST;
                    return Result;
                }
                set
                {
                    this.SetcST((string)value);
                }
            }

            /// <summary>
            /// Forwards to TObjectHelper.Free, as in TIpi.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }

            /// <summary>
            /// Same forwarding members as in TIpi. The static ones take Self explicitly and pass it
            /// to TObjectHelper unchanged.
            /// </summary>
            [TMethod(4u)]
            public static string ClassName(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            public __na21253d601aa31a4612b438b ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(4u)]
            public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In()]string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethod(4u)]
            public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(4u)]
            public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(4u)]
            public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(4u)]
            public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In()]string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(4u)]
            public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public object FieldAddress([In()]string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            /// <summary>
            /// The ref parameter lets TObjectHelper.Dispatch replace the caller's Message object.
            /// </summary>
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
        }

        /// <summary>
        /// Carries CST, vIPI and a variable list of value elements. When placed in TIpi.Item, it is
        /// written as IPITrib.
        /// </summary>
        [Serializable()]
        [
        DesignerCategory("code"),
        TUnitName("untClasseEnviNFe"),
        DebuggerStepThrough(),
        GeneratedCode("xsd", "2.0.50727.42"),
        XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
        public class TIpiIPITrib
        {
            /// <summary>
            /// Backing field for CST, written only by SetcST.
            /// </summary>
            internal string fcST;

            /// <summary>
            /// Values of the choice elements. Entry i is paired with fitemsElementName[i], so both
            /// arrays need the same length and order when the object is serialized.
            /// </summary>
            internal string[] fitems;

            /// <summary>
            /// Element names for fitems, one per entry at the same index. XmlSerializer picks the
            /// element name for each value from this array.
            /// </summary>
            internal TributacaoIPI[] fitemsElementName;

            /// <summary>
            /// Backing field for vIPI, written only by SetvIPI.
            /// </summary>
            internal string fvIPI;

            /// <summary>
            /// Only VerificaCaracteres is applied to CST here, matching TIpiIPINT.
            /// </summary>
            internal void SetcST(string cST)
            {
                this.fcST = TratamentoStrings.VerificaCaracteres(cST);
            }

            /// <summary>
            /// Only VerificaCaracteres is applied. The amount stays text, and no numeric check or
            /// rounding happens.
            /// </summary>
            internal void SetvIPI(string vIPI)
            {
                this.fvIPI = TratamentoStrings.VerificaCaracteres(vIPI);
            }

            /// <summary>
            /// Resizes both parallel arrays to Tam entries and keeps existing entries up to the new
            /// length, so the two stay the same length. With three stored items and Tam = 2, the
            /// first two survive. With Tam = 5, all three are copied, the two new string slots are
            /// null and the new name slots hold the enum's zero value. A negative Tam gives empty
            /// arrays, not null.
            /// </summary>
            public void SetaOcorItems(int Tam)
            {
                // Keeps the old array so its contents can be copied into the new one.
                string[] sTemp1 = this.fitems;
                int I1 = Tam;
                // Clamps negative sizes to zero, because allocating a negative-length array throws
                // OverflowException.
                if (Tam < 0)
                    I1 = 0;
                string[] sTemp2 = new string[I1];
                // sTemp3 refers to the same array as sTemp2, so copying into it fills the array
                // that is stored below.
                string[] sTemp3 = sTemp2;
                int I2;
                // Copies only when the new size is positive and an old array exists. A null old
                // array leaves every new slot at null.
                if ((Tam > 0) && (sTemp1 != null))
                {
                    I2 = sTemp1.Length;
                    // Copies at most Tam entries, so shrinking drops entries from the end. Without
                    // this clamp, Array.Copy would throw when the old array is longer than the new
                    // one.
                    if (I2 > Tam)
                        I2 = Tam;
                    if (I2 > 0)
                        Array.Copy(sTemp1, sTemp3, I2);
                }
                // Replaces the field even when nothing was copied, so after this call fitems is
                // never null.
                this.fitems = sTemp2;
                // Repeats the same steps for the element-name array, so its length always matches
                // fitems when the method returns.
                TributacaoIPI[] TributacaoIPITemp1 = this.fitemsElementName;
                int I4 = Tam;
                if (Tam < 0)
                    I4 = 0;
                TributacaoIPI[] TributacaoIPITemp2 = new TributacaoIPI[I4];
                TributacaoIPI[] TributacaoIPITemp3 = TributacaoIPITemp2;
                int I5;
                // A null old name array leaves every slot at the enum's zero value, which still
                // names one of the choice elements when written.
                if ((Tam > 0) && (TributacaoIPITemp1 != null))
                {
                    I5 = TributacaoIPITemp1.Length;
                    if (I5 > Tam)
                        I5 = Tam;
                    if (I5 > 0)
                        Array.Copy(TributacaoIPITemp1, TributacaoIPITemp3, I5);
                }
                this.fitemsElementName = TributacaoIPITemp2;
            }

            /// <summary>
            /// Has no XmlElement attribute, so the element name is CST. The setter routes through
            /// SetcST.
            /// </summary>
            [Browsable(false)]
            public string CST
            {
                get
                {
                    string Result = this.fcST;
                    return Result;
                }
                set
                {
                    this.SetcST((string)value);
                }
            }

            /// <summary>
            /// Each entry may be written as pIPI, qUnid, vBC or vUnid. XmlChoiceIdentifier makes
            /// XmlSerializer take the name for Items[i] from ItemsElementName[i]. Values are stored
            /// as given, without the string helpers used by the scalar setters.
            /// </summary>
            [XmlElement("pIPI", typeof(string))]
            [XmlElement("qUnid", typeof(string))]
            [XmlElement("vBC", typeof(string))]
            [XmlElement("vUnid", typeof(string))]
            [XmlChoiceIdentifier("ItemsElementName")]
            [
            Browsable(false)]
            public string[] Items
            {
                get
                {
                    string[] Result = this.fitems;
                    return Result;
                }
                set
                {
                    // Stores the assigned array reference directly. Replacing Items alone does not
                    // resize ItemsElementName, so the two lengths can differ until SetaOcorItems
                    // or a matching assignment aligns them.
                    this.fitems = (string[])value;
                }
            }

            /// <summary>
            /// XmlIgnore keeps this array from being written as its own element. It only feeds the
            /// choice identifier on Items, and when reading, the serializer fills it with the name
            /// of each element it meets.
            /// </summary>
            [XmlElement("ItemsElementName")]
            [XmlIgnore()]
            [
            Browsable(false)]
            public TributacaoIPI[] ItemsElementName
            {
                get
                {
                    TributacaoIPI[] Result = this.fitemsElementName;
                    return Result;
                }
                set
                {
                    // Stores the assigned array reference directly, with no length check against
                    // Items.
                    this.fitemsElementName = (TributacaoIPI[])value;
                }
            }

            /// <summary>
            /// Has no XmlElement attribute, so the element is named vIPI with the default string
            /// data type. The setter applies only VerificaCaracteres.
            /// </summary>
            [Browsable(false)]
            public string vIPI
            {
                get
                {
                    string Result = this.fvIPI;
                    return Result;
                }
                set
                {
                    this.SetvIPI((string)value);
                }
            }

            /// <summary>
            /// Forwards to TObjectHelper.Free. Neither array is cleared here.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }

            /// <summary>
            /// Same forwarding members as the classes above. Self is passed to TObjectHelper
            /// unchanged, and its result is returned.
            /// </summary>
            [TMethod(4u)]
            public static string ClassName(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            public __na21253d601aa31a4612b438b ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(4u)]
            public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In()]string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethod(4u)]
            public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(4u)]
            public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(4u)]
            public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(4u)]
            public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In()]string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(4u)]
            public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public object FieldAddress([In()]string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
        }

        /// <summary>
        /// Holds every value of this group as a string and performs no parsing or range check of
        /// its own. Each public setter delegates to the Set method of the same name, so XML reads
        /// and code assignments share the same processing.
        /// </summary>
        [Serializable()]
        [
        DesignerCategory("code"),
        TUnitName("untClasseEnviNFe"),
        DebuggerStepThrough(),
        GeneratedCode("xsd", "2.0.50727.42"),
        XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
        public class TNFeInfNFeDetImpostoISSQN
        {
            /// <summary>
            /// Backing fields for the properties of the same name without the f prefix. Each is
            /// written only by its Set method, except fcPaisSpecified, which the cPaisSpecified
            /// setter writes.
            /// </summary>
            internal string fvBC;

            internal string fvAliq;

            internal string fvISSQN;

            internal string fcMunFG;

            internal string fcListServ;

            /// <summary>
            /// For fvDeducao through fvISSRet, and for fcServico, fcMun, fcPais and fnProcesso, the
            /// setters add VerificaNulo after VerificaCaracteres. The remaining string fields
            /// receive only VerificaCaracteres.
            /// </summary>
            internal string fvDeducao;

            internal string fvOutro;

            internal string fvDescIncond;

            internal string fvDescCond;

            internal string fvISSRet;

            internal string findISS;

            internal string fcServico;

            internal string fcMun;

            internal string fcPais;

            /// <summary>
            /// Defaults to false, so cPais is left out of written XML until a caller sets
            /// cPaisSpecified to true. SetcPais does not change this flag.
            /// </summary>
            internal bool fcPaisSpecified;

            internal string fnProcesso;

            internal string findIncentivo;

            /// <summary>
            /// Only VerificaCaracteres is applied. The base amount stays text.
            /// </summary>
            internal void SetvBC(string vBC)
            {
                this.fvBC = TratamentoStrings.VerificaCaracteres(vBC);
            }

            /// <summary>
            /// Only VerificaCaracteres is applied to the rate text.
            /// </summary>
            internal void SetvAliq(string vAliq)
            {
                this.fvAliq = TratamentoStrings.VerificaCaracteres(vAliq);
            }

            /// <summary>
            /// Only VerificaCaracteres is applied to the tax amount text.
            /// </summary>
            internal void SetvISSQN(string vISSQN)
            {
                this.fvISSQN = TratamentoStrings.VerificaCaracteres(vISSQN);
            }

            /// <summary>
            /// Only VerificaCaracteres is applied. The property for this value is serialized as a
            /// token.
            /// </summary>
            internal void SetcMunFG(string cMunFG)
            {
                this.fcMunFG = TratamentoStrings.VerificaCaracteres(cMunFG);
            }

            /// <summary>
            /// Only VerificaCaracteres is applied.
            /// </summary>
            internal void SetcListServ(string cListServ)
            {
                this.fcListServ = TratamentoStrings.VerificaCaracteres(cListServ);
            }

            /// <summary>
            /// Nested processing: VerificaNulo receives VerificaCaracteres' output. vOutro,
            /// vDescIncond, vDescCond and vISSRet below follow the same pattern.
            /// </summary>
            internal void SetvDeducao(string vDeducao)
            {
                this.fvDeducao = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(vDeducao));
            }

            internal void SetvOutro(string vOutro)
            {
                this.fvOutro = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(vOutro));
            }

            internal void SetvDescIncond(string vDescIncond)
            {
                this.fvDescIncond = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(vDescIncond));
            }

            internal void SetvDescCond(string vDescCond)
            {
                this.fvDescCond = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(vDescCond));
            }

            internal void SetvISSRet(string vISSRet)
            {
                this.fvISSRet = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(vISSRet));
            }

            /// <summary>
            /// Only VerificaCaracteres is applied, as for indIncentivo below.
            /// </summary>
            internal void SetindISS(string indISS)
            {
                this.findISS = TratamentoStrings.VerificaCaracteres(indISS);
            }

            /// <summary>
            /// Nested VerificaCaracteres then VerificaNulo processing, as for cMun and nProcesso.
            /// </summary>
            internal void SetcServico(string cServico)
            {
                this.fcServico = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(cServico));
            }

            internal void SetcMun(string cMun)
            {
                this.fcMun = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(cMun));
            }

            /// <summary>
            /// Nested processing as above. Storing a value here does not set fcPaisSpecified, so
            /// the value is written only if cPaisSpecified is also true.
            /// </summary>
            internal void SetcPais(string cPais)
            {
                this.fcPais = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(cPais));
            }

            internal void SetnProcesso(string nProcesso)
            {
                this.fnProcesso = TratamentoStrings.VerificaNulo(TratamentoStrings.VerificaCaracteres(nProcesso));
            }

            internal void SetindIncentivo(string indIncentivo)
            {
                this.findIncentivo = TratamentoStrings.VerificaCaracteres(indIncentivo);
            }

            /// <summary>
            /// Has no XmlElement attribute, so this and the other plain properties in this class
            /// are written under their own names with the default string data type.
            /// </summary>
            [Browsable(false)]
            public string vBC
            {
                get
                {
                    string Result = this.fvBC;
                    return Result;
                }
                set
                {
                    this.SetvBC((string)value);
                }
            }

            [Browsable(false)]
            public string vAliq
            {
                get
                {
                    string Result = this.fvAliq;
                    return Result;
                }
                set
                {
                    this.SetvAliq((string)value);
                }
            }

            [Browsable(false)]
            public string vISSQN
            {
                get
                {
                    string Result = this.fvISSQN;
                    return Result;
                }
                set
                {
                    this.SetvISSQN((string)value);
                }
            }

            /// <summary>
            /// DataType token makes XmlSerializer treat the text as xs:token. It is the only token
            /// element in this class.
            /// </summary>
            [XmlElement(DataType = "token")]
            [
            Browsable(false)]
            public string cMunFG
            {
                get
                {
                    string Result = this.fcMunFG;
                    return Result;
                }
                set
                {
                    this.SetcMunFG((string)value);
                }
            }

            [Browsable(false)]
            public string cListServ
            {
                get
                {
                    string Result = this.fcListServ;
                    return Result;
                }
                set
                {
                    this.SetcListServ((string)value);
                }
            }

            [Browsable(false)]
            public string vDeducao
            {
                get
                {
                    string Result = this.fvDeducao;
                    return Result;
                }
                set
                {
                    this.SetvDeducao((string)value);
                }
            }

            [Browsable(false)]
            public string vOutro
            {
                get
                {
                    string Result = this.fvOutro;
                    return Result;
                }
                set
                {
                    this.SetvOutro((string)value);
                }
            }

            [Browsable(false)]
            public string vDescIncond
            {
                get
                {
                    string Result = this.fvDescIncond;
                    return Result;
                }
                set
                {
                    this.SetvDescIncond((string)value);
                }
            }

            [Browsable(false)]
            public string vDescCond
            {
                get
                {
                    string Result = this.fvDescCond;
                    return Result;
                }
                set
                {
                    this.SetvDescCond((string)value);
                }
            }

            [Browsable(false)]
            public string vISSRet
            {
                get
                {
                    string Result = this.fvISSRet;
                    return Result;
                }
                set
                {
                    this.SetvISSRet((string)value);
                }
            }

            [Browsable(false)]
            public string indISS
            {
                get
                {
                    string Result = this.findISS;
                    return Result;
                }
                set
                {
                    this.SetindISS((string)value);
                }
            }

            [Browsable(false)]
            public string cServico
            {
                get
                {
                    string Result = this.fcServico;
                    return Result;
                }
                set
                {
                    this.SetcServico((string)value);
                }
            }

            [Browsable(false)]
            public string cMun
            {
                get
                {
                    string Result = this.fcMun;
                    return Result;
                }
                set
                {
                    this.SetcMun((string)value);
                }
            }

            /// <summary>
            /// Its element appears in written XML only when cPaisSpecified is true, whatever text
            /// is stored here.
            /// </summary>
            [Browsable(false)]
            public string cPais
            {
                get
                {
                    string Result = this.fcPais;
                    return Result;
                }
                set
                {
                    this.SetcPais((string)value);
                }
            }

            /// <summary>
            /// XmlSerializer treats a bool member named cPaisSpecified as the presence flag for
            /// cPais. When the flag is false, writing omits the cPais element, and reading sets the
            /// flag true when the element is present. XmlIgnore keeps the flag itself out of the
            /// XML.
            /// </summary>
            [XmlIgnore()]
            [
            Browsable(false)]
            public bool cPaisSpecified
            {
                get
                {
                    bool Result = this.fcPaisSpecified;
                    return Result;
                }
                set
                {
                    // Only the flag is stored. The value of cPais is not touched.
                    this.fcPaisSpecified = (bool)value;
                }
            }

            [Browsable(false)]
            public string nProcesso
            {
                get
                {
                    string Result = this.fnProcesso;
                    return Result;
                }
                set
                {
                    this.SetnProcesso((string)value);
                }
            }

            [Browsable(false)]
            public string indIncentivo
            {
                get
                {
                    string Result = this.findIncentivo;
                    return Result;
                }
                set
                {
                    this.SetindIncentivo((string)value);
                }
            }

            /// <summary>
            /// Forwards to TObjectHelper.Free, as in the classes above.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }

            /// <summary>
            /// Same forwarding members as above. The static ones receive the target as Self.
            /// </summary>
            [TMethod(4u)]
            public static string ClassName(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            public __na21253d601aa31a4612b438b ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(4u)]
            public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In()]string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethod(4u)]
            public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(4u)]
            public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(4u)]
            public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(4u)]
            public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In()]string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(4u)]
            public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public object FieldAddress([In()]string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
        }

        /// <summary>
        /// Pairs the pDevol text with a reference to a TNFeInfNFeDetImpostoDevolIPI child. Unlike
        /// the classes above, neither setter applies the string helpers.
        /// </summary>
        [Serializable()]
        [
        DesignerCategory("code"),
        TUnitName("untClasseEnviNFe"),
        DebuggerStepThrough(),
        GeneratedCode("xsd", "2.0.50727.3038"),
        XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
        public class TNFeInfNFeDetImpostoDevol
        {
            /// <summary>
            /// Backing field for pDevol, stored exactly as assigned.
            /// </summary>
            internal string fpDevol;

            /// <summary>
            /// Backing field for IPI, holding the assigned reference itself.
            /// </summary>
            internal TNFeInfNFeDetImpostoDevolIPI fiPI;

            /// <summary>
            /// The setter stores the raw text, so null and unprocessed input reach the XML
            /// unchanged.
            /// </summary>
            [Browsable(false)]
            public string pDevol
            {
                get
                {
                    string Result = this.fpDevol;
                    return Result;
                }
                set
                {
                    this.fpDevol = (string)value;
                }
            }

            /// <summary>
            /// Stores the assigned reference itself. A null value makes XmlSerializer leave the IPI
            /// element out of written XML.
            /// </summary>
            [Browsable(false)]
            public TNFeInfNFeDetImpostoDevolIPI IPI
            {
                get
                {
                    TNFeInfNFeDetImpostoDevolIPI Result = this.fiPI;
                    return Result;
                }
                set
                {
                    this.fiPI = (TNFeInfNFeDetImpostoDevolIPI)value;
                }
            }

            /// <summary>
            /// Forwards to TObjectHelper.Free. The child held in IPI is not released here.
            /// </summary>
            public void Free()
            {
                TObjectHelper.Free(this);
            }

            /// <summary>
            /// Same forwarding members as above. Self is passed to TObjectHelper unchanged.
            /// </summary>
            [TMethod(4u)]
            public static string ClassName(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            public __na21253d601aa31a4612b438b ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(4u)]
            public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In()]string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethod(4u)]
            public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(4u)]
            public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(4u)]
            public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(4u)]
            public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In()]string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(4u)]
            public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public object FieldAddress([In()]string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            /// <summary>
            /// The ref parameter lets TObjectHelper.Dispatch replace the caller's Message object.
            /// </summary>
            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }
        }
}
