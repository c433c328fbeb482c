/*
 * Models the W3C XML Signature block (xmldsig namespace) as classes that XmlSerializer can read
 * and write. SignatureType is the Signature root and holds SignedInfo, SignatureValue and KeyInfo
 * child elements plus an Id attribute. SignedInfoType in turn holds the canonicalization method,
 * the signature method and one Reference. Each class keeps its data in internal fields behind
 * plain properties. The two method classes fill in a default algorithm URI as soon as they are
 * constructed.
 */
namespace untClasseAssinaturaDigital
{
    using Elrevia.Delphi;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;


    /// <summary>
    /// The XmlRoot attribute sets the element name and namespace, so a serialized instance always
    /// starts with a Signature element in the xmldsig namespace. This holds whatever the class is
    /// named.
    /// </summary>
    [Serializable, XmlRoot("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false), XmlType(Namespace="http://www.w3.org/2000/09/xmldsig#"), GeneratedCode("xsd", "2.0.50727.42"), DebuggerStepThrough, DesignerCategory("code"), TUnitName("untClasseAssinaturaDigital")]
    public class SignatureType
    {
        /// <summary>
        /// Internal fields let code in the same assembly bypass the properties; the properties add
        /// no checks, so both paths behave alike.
        /// </summary>
        internal SignedInfoType fsignedInfo;
        internal SignatureValueType fsignatureValue;
        internal KeyInfoType fkeyInfo;
        internal string fid;

        [Browsable(false)]
        public SignedInfoType SignedInfo
        {
            get
            {
                return this.fsignedInfo;
            }
            set
            {
                this.fsignedInfo = value;
            }
        }

        [Browsable(false)]
        public SignatureValueType SignatureValue
        {
            get
            {
                return this.fsignatureValue;
            }
            set
            {
                this.fsignatureValue = value;
            }
        }

        [Browsable(false)]
        public KeyInfoType KeyInfo
        {
            get
            {
                return this.fkeyInfo;
            }
            set
            {
                this.fkeyInfo = value;
            }
        }

        /// <summary>
        /// Written as an attribute of the Signature element, not as a child element; a null value
        /// leaves the attribute out.
        /// </summary>
        [XmlAttribute(DataType="ID"), Browsable(false)]
        public string Id
        {
            get
            {
                return this.fid;
            }
            set
            {
                this.fid = value;
            }
        }
    }

    [TUnitName("untClasseAssinaturaDigital"), Serializable, XmlType(Namespace="http://www.w3.org/2000/09/xmldsig#"), GeneratedCode("xsd", "2.0.50727.42"), DebuggerStepThrough, DesignerCategory("code")]
    public class SignedInfoType
    {
        internal SignedInfoTypeCanonicalizationMethod fcanonicalizationMethod;
        internal SignedInfoTypeSignatureMethod fsignatureMethod;
        /// <summary>
        /// Only one Reference can be held here, so the serialized SignedInfo carries exactly zero
        /// or one Reference element.
        /// </summary>
        internal ReferenceType freference;
        internal string fid;

        [XmlAttribute(DataType="ID"), Browsable(false)]
        public string Id
        {
            get
            {
                return this.fid;
            }
            set
            {
                this.fid = value;
            }
        }

        [Browsable(false)]
        public SignedInfoTypeCanonicalizationMethod CanonicalizationMethod
        {
            get
            {
                return this.fcanonicalizationMethod;
            }
            set
            {
                this.fcanonicalizationMethod = value;
            }
        }

        [Browsable(false)]
        public SignedInfoTypeSignatureMethod SignatureMethod
        {
            get
            {
                return this.fsignatureMethod;
            }
            set
            {
                this.fsignatureMethod = value;
            }
        }

        [Browsable(false)]
        public ReferenceType Reference
        {
            get
            {
                return this.freference;
            }
            set
            {
                this.freference = value;
            }
        }
    }

    [TUnitName("untClasseAssinaturaDigital"), Serializable, XmlType(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#"), GeneratedCode("xsd", "2.0.50727.42"), DebuggerStepThrough, DesignerCategory("code")]
    public class SignedInfoTypeCanonicalizationMethod
    {
        internal string falgorithm;

        /// <summary>
        /// Internal, so only code in this assembly can create the object; every new instance starts
        /// with the canonical XML URI instead of null.
        /// </summary>
        internal SignedInfoTypeCanonicalizationMethod()
        {
            this.SetDefaultAlgorithm();
        }

        /// <summary>
        /// Public so a caller can restore the default after overriding Algorithm; it simply
        /// overwrites whatever value is there.
        /// </summary>
        public void SetDefaultAlgorithm()
        {
            this.Algorithm = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
        }

        [XmlAttribute(DataType="anyURI"), Browsable(false)]
        public string Algorithm
        {
            get
            {
                return this.falgorithm;
            }
            set
            {
                this.falgorithm = value;
            }
        }
    }

    [TUnitName("untClasseAssinaturaDigital"), Serializable, XmlType(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#"), GeneratedCode("xsd", "2.0.50727.42"), DebuggerStepThrough, DesignerCategory("code")]
    public class SignedInfoTypeSignatureMethod
    {
        internal string falgorithm;

        /// <summary>
        /// Every new instance starts with the RSA-SHA1 method URI, so a caller wanting another
        /// algorithm must set Algorithm after construction.
        /// </summary>
        internal SignedInfoTypeSignatureMethod()
        {
            this.SetDefaultAlgorithm();
        }

        public void SetDefaultAlgorithm()
        {
            this.Algorithm = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
        }

        /// <summary>
        /// Serialized as an anyURI attribute of the SignatureMethod element; the value is not
        /// checked, so any string set here is written as is.
        /// </summary>
        [XmlAttribute(DataType="anyURI"), Browsable(false)]
        public string Algorithm
        {
            get
            {
                return this.falgorithm;
            }
            set
            {
                this.falgorithm = value;
            }
        }
    }
}
