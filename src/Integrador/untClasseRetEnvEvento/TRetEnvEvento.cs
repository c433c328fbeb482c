/*
 * Holds the reply to an event batch, with its lote id, environment, application version, body
 * code, status code and reason as plain strings plus one TretEvento per event. XmlSerializer fills
 * it through the public properties, which only read and write the internal backing fields.
 * SetaOcorRetEvento sizes the retEvento array and fills every slot with a fresh TretEvento, so
 * callers can set fields by index right after calling it.
 */
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using Elrevia.Vcl.Units;
using untClasseBase;
using untClasseConfig;
namespace untClasseRetEnvEvento
{
    /// <summary>
    /// Serialized as the retEnvEvento root in the portalfiscal NF-e namespace.
    /// </summary>
    [Elrevia.Delphi.TUnitName("untClasseRetEnvEvento"), System.Xml.Serialization.XmlType(Namespace="http://www.portalfiscal.inf.br/nfe"), Serializable, System.Diagnostics.DebuggerStepThrough, System.ComponentModel.DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038"), XmlRoot("retEnvEvento", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class TRetEnvEvento : TRetObjetoBase
    {
         /// <summary>
         /// All reply values are kept as strings, so status codes such as cStat are compared as
         /// text by any caller.
         /// </summary>
         internal string fidLote;
         internal string ftpAmb;
         internal string fverAplic;
         internal string fcOrgao;
         internal string fcStat;
         internal string fxMotivo;
         internal TretEvento[] fretEvento;
         internal string fversao;
        
        /// <summary>
        /// Resizes retEvento to Tam slots; a negative Tam yields an empty array and no slots are
        /// filled.
        /// </summary>
        public void  SetaOcorRetEvento (int Tam)
        {
            
            // Read before fretEvento is reassigned so the old entries are still reachable for the
            // copy.
            TretEvento[] xret = retEvento;
            
            
            int itam;
            if (Tam < 0)
            {
                itam = 0;
            }
            else
            {
                itam = Tam;
            }
            fretEvento = new TretEvento[itam];
            TretEvento[] NRet = fretEvento;
            // Keeps the first min(old length, Tam) entries, e.g. 4 old entries with Tam 2 keep
            // entries 0 and 1.
            if (Tam > 0 && xret != null)
            {
                int XTam;
                if (xret.Length > Tam)
                {
                    XTam = Tam;
                }
                else
                {
                    XTam = xret.Length;
                }
                if (XTam > 0)
                {
                    Array.Copy(xret, NRet, XTam);
                }
            }
            
            
            // Every slot from 0 to Tam-1 then gets a new TretEvento, including slots the copy just
            // filled, so after the call no slot is null and no old entry remains.
            int J = 0;
            int F = Tam - 1;
            int I = J;
            if (F >= I)
            {
                F++;
                do
                {
                    // Writes through the retEvento getter, which returns the array allocated
                    // above.
                    retEvento[I] = new TretEvento();
                    I++;
                }
                while (I != F);
            }
        }
        
        static TRetEnvEvento()
        {
            // Runs the type initializer of the unit class
            // untClasseRetEnvEvento.Units.untClasseRetEnvEvento before TRetEnvEvento is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvEvento.Units.untClasseRetEnvEvento).TypeHandle);
        }
        
        public TRetEnvEvento()
        {
        }
        
        /// <summary>
        /// Each reply event is a separate retEvento element with no wrapper element.
        /// </summary>
        [XmlElement("retEvento"), Browsable(false)]
        public TretEvento[] retEvento
        {
            
            get
            {
                TretEvento[] Result = this.fretEvento;
                return Result;
            }
            
            set
            {
                this.fretEvento = value;
            }
        }
        
        /// <summary>
        /// versao is read from an attribute of the root element.
        /// </summary>
        [Browsable(false), XmlAttribute()]
        public string versao
        {
            
            get
            {
                string Result = this.fversao;
                return Result;
            }
            
            set
            {
                this.fversao = value;
            }
        }
        
        /// <summary>
        /// The string properties from here down carry no XML attribute, so each maps to a child
        /// element of the same name.
        /// </summary>
        [Browsable(false)]
        public string idLote
        {
            
            get
            {
                string Result = this.fidLote;
                return Result;
            }
            
            set
            {
                this.fidLote = value;
            }
        }
        
        [Browsable(false)]
        public string tpAmb
        {
            
            get
            {
                string Result = this.ftpAmb;
                return Result;
            }
            
            set
            {
                this.ftpAmb = value;
            }
        }
        
        [Browsable(false)]
        public string verAplic
        {
            
            get
            {
                string Result = this.fverAplic;
                return Result;
            }
            
            set
            {
                this.fverAplic = value;
            }
        }
        
        [Browsable(false)]
        public string cOrgao
        {
            
            get
            {
                string Result = this.fcOrgao;
                return Result;
            }
            
            set
            {
                this.fcOrgao = value;
            }
        }
        
        /// <summary>
        /// cStat holds the batch status code and xMotivo holds its text.
        /// </summary>
        [Browsable(false)]
        public string cStat
        {
            
            get
            {
                string Result = this.fcStat;
                return Result;
            }
            
            set
            {
                this.fcStat = value;
            }
        }
        
        [Browsable(false)]
        public string xMotivo
        {
            
            get
            {
                string Result = this.fxMotivo;
                return Result;
            }
            
            set
            {
                this.fxMotivo = value;
            }
        }
    }
    
}
