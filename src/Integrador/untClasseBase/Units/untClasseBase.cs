/*
 * Keeps process-wide shared state in public static fields: one X509Certificate2 slot and one
 * string slot, both null until some caller assigns them. Because they are static, every reader and
 * writer in the process sees the same value. A private nested class declares fields of several
 * NF-e related types.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Vcl;
using untClasseCertificadoDigital.Units;
using untClasseConfig.Units;
using untClasseEnviNFe.Units;
using untClasseProcNFe.Units;
using untRotinas.Units;

namespace untClasseBase.Units {
    public sealed class untClasseBase {
        /// <summary>
        /// Static and public, so the whole process shares one certificate, and any assignment
        /// replaces it for every later reader; callers must expect null before the first
        /// assignment.
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 CertTemp;
            
        /// <summary>
        /// Shared like the certificate field, so a value written by one caller is what the next
        /// reader sees, and it reads null until first set.
        /// </summary>
        public static string ValidationError;
            
        public static void Initialize() {
                
        }
            
        /// <summary>
        /// Each field is named exactly like its own type, which C# permits; in member-access
        /// contexts the name resolves to the field, in type contexts to the type.
        /// </summary>
        private class TypeReferences {
            private TEventoInfEventoDetEventoDescEvento TEventoInfEventoDetEventoDescEvento;
                    
            private TipoDocumento TipoDocumento;
                    
            private TipoCredPres TipoCredPres;
                    
            private TipoEventoItem1 TipoEventoItem1;
                    
            private TipoEventoItem2 TipoEventoItem2;
                    
            private TipoEventoItem3 TipoEventoItem3;
                    
            private TipoEventoItem4 TipoEventoItem4;
                    
            private TipoEventoItem5 TipoEventoItem5;
                    
            private TipoEventoItem6 TipoEventoItem6;
                    
            private TipoEventoItem7 TipoEventoItem7;
                    
            private TipoEventoItem8 TipoEventoItem8;
                    
            private TipoEventoItem9 TipoEventoItem9;
                    
            private TipoEventoItem10 TipoEventoItem10;
                    
            private TipoReferencia TipoReferencia;
                    
            private TObjetoBase TObjetoBase;
                    
            private TRetObjetoBase TRetObjetoBase;
        }
    }
}
