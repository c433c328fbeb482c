namespace untClasseEnviNFe
{

    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using Elrevia.Vcl.Units;
    using Elrevia.Delphi;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMS90 {
        public class cp : Elrevia.Delphi.TClass { public cp() : base(typeof(TNFeInfNFeDetImpostoICMSICMS90).TypeHandle) { } }
        
        internal string forig;
        
        internal string fcST;
        
        internal string fmodBC;
        
        internal string fvBC;
        
        internal string fpRedBC;
        
        internal string fpICMS;
        
        internal string fvICMS;
        
        internal string fvBCFCP;
        
        internal string fpFCP;
        
        internal string fvFCP;
        
        internal string fmodBCST;
        
        internal string fpMVAST;
        
        internal string fpRedBCST;
        
        internal string fvBCST;
        
        internal string fpICMSST;
        
        internal string fvICMSST;
        
        internal string fvBCFCPST;
        
        internal string fpFCPST;
        
        internal string fvFCPST;
        
        internal string fvICMSDeson;
        
        internal string fmotDesICMS;
        
        internal string fvICMSSTDeson;
        
        internal string fmotDesICMSST;
        
        internal string findDeduzDeson;

        internal bool findDeduzDesonSpecified;
        
        internal void Setorig(string orig) {
            this.forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig) ;
        }
        
        internal void SetcST(string cST) {
            this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST) ;
        }
        
        internal void SetmodBC(string modBC) {
            if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(modBC), "") == 0)) {
                this.fmodBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC));
            }
            else {
                this.fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
            }
        }
        
        internal void SetvBC(string vBC) {
            if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(vBC), "") == 0)) {
                this.fvBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC));
            }
            else {
                this.fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
            }
        }
        
        internal void SetpRedBC(string pRedBC) {
            if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(pRedBC), "") == 0)) {
                this.fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBC));
            }
            else {
                this.fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBC);
            }
        }
        
        internal void SetpICMS(string pICMS) {
            if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(pICMS), "") == 0)) {
                this.fpICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS));
            }
            else {
                this.fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
            }
        }
        
        internal void SetvICMS(string vICMS) {
            if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(vICMS), "") == 0)) {
                this.fvICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS));
            }
            else {
                this.fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
            }
        }
        
        internal void SetvBCFCP(string vBCFCP) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP)), default(string)) != 0)))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP)), default(string)) 
                            == 0)) {
                    this.fvBCFCP = "0.00";
                }
                else {
                    this.fvBCFCP = Elrevia.Vcl.Units.SysUtils.Trim(vBCFCP);
                }
            }
        }
        
        internal void SetpFCP(string pFCP) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP)), default(string)) != 0)))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP)), default(string)) 
                            == 0)) {
                    this.fpFCP = "0.00";
                }
                else {
                    this.fpFCP = Elrevia.Vcl.Units.SysUtils.Trim(pFCP);
                }
            }
        }
        
        internal void SetvFCP(string vFCP) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP)), default(string)) != 0)))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP)), default(string)) 
                            == 0)) {
                    this.fvFCP = "0.00";
                }
                else {
                    this.fvFCP = Elrevia.Vcl.Units.SysUtils.Trim(vFCP);
                }
            }
        }
        
        internal void SetmodBCST(string modBCST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST)), default(string)) != 0))))))) {
                this.fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
            }
        }
        
        internal void SetpMVAST(string pMVAST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST)), default(string)) != 0))))))) {
                this.fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST));
            }
        }
        
        internal void SetpRedBCST(string pRedBCST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST)), default(string)) != 0))))))) {
                this.fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST));
            }
        }
        
        internal void SetvBCST(string vBCST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST)), default(string)) != 0))))))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST)), default(string)) 
                            == 0)) {
                    this.fvBCST = "0.00";
                }
                else {
                    this.fvBCST = Elrevia.Vcl.Units.SysUtils.Trim(vBCST);
                }
            }
        }
        
        internal void SetpICMSST(string pICMSST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST)), default(string)) != 0))))))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST)), default(string)) 
                            == 0)) {
                    this.fpICMSST = "0.00";
                }
                else {
                    this.fpICMSST = Elrevia.Vcl.Units.SysUtils.Trim(pICMSST);
                }
            }
        }
        
        internal void SetvICMSST(string vICMSST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST)), default(string)) != 0))))))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST)), default(string)) 
                            == 0)) {
                    this.fvICMSST = "0.00";
                }
                else {
                    this.fvICMSST = Elrevia.Vcl.Units.SysUtils.Trim(vICMSST);
                }
            }
        }
        
        internal void SetvBCFCPST(string vBCFCPST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)), default(string)) != 0)))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST)), default(string)) 
                            == 0)) {
                    this.fvBCFCPST = "0.00";
                }
                else {
                    this.fvBCFCPST = Elrevia.Vcl.Units.SysUtils.Trim(vBCFCPST);
                }
            }
        }
        
        internal void SetpFCPST(string pFCPST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)), default(string)) != 0)))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST)), default(string)) 
                            == 0)) {
                    this.fpFCPST = "0.00";
                }
                else {
                    this.fpFCPST = Elrevia.Vcl.Units.SysUtils.Trim(pFCPST);
                }
            }
        }
        
        internal void SetvFCPST(string vFCPST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST)), default(string)) != 0) 
                        || ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)), default(string)) != 0)))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)), default(string)) 
                            == 0)) {
                    this.fvFCPST = "0.00";
                }
                else {
                    this.fvFCPST = Elrevia.Vcl.Units.SysUtils.Trim(vFCPST);
                }
            }
        }
        
        internal void SetvICMSDeson(string vICMSDeson) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS)), default(string)) != 0))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson)), default(string)) 
                            == 0)) {
                    this.fvICMSDeson = "0.00";
                }
                else {
                    this.fvICMSDeson = Elrevia.Vcl.Units.SysUtils.Trim(vICMSDeson);
                }
            }
        }
        
        internal void SetmotDesICMS(string motDesICMS) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS)), default(string)) != 0))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS)), default(string)) 
                            == 0)) {
                    this.fmotDesICMS = "0.00";
                }
                else {
                    this.fmotDesICMS = Elrevia.Vcl.Units.SysUtils.Trim(motDesICMS);
                }
            }
        }
        
        internal void SetvICMSSTDeson(string vICMSSTDeson) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTDeson)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMSST)), default(string)) != 0))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTDeson)), default(string)) 
                            == 0)) {
                    this.fvICMSSTDeson = "0.00";
                }
                else {
                    this.fvICMSSTDeson = Elrevia.Vcl.Units.SysUtils.Trim(vICMSSTDeson);
                }
            }
        }
        
        internal void SetmotDesICMSST(string motDesICMSST) {
            if (((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTDeson)), default(string)) != 0) 
                        || (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMSST)), default(string)) != 0))) {
                if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMSST)), default(string)) 
                            == 0)) {
                    this.fmotDesICMSST = "0.00";
                }
                else {
                    this.fmotDesICMSST = Elrevia.Vcl.Units.SysUtils.Trim(motDesICMSST);
                }
            }
        }
        
        internal void SetindDeduzDeson(string indDeduzDeson) {
            this.findDeduzDeson = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDeduzDeson) ;
        }
        
        [System.ComponentModel.Browsable(false)]
        public string orig {
            get {
                string originalJavaResult = this.forig;
                return originalJavaResult;
            }
            set {
                this.Setorig(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string CST {
            get {
                string originalJavaResult = this.fcST;
                return originalJavaResult;
            }
            set {
                this.SetcST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string modBC {
            get {
                string originalJavaResult = this.fmodBC;
                return originalJavaResult;
            }
            set {
                this.SetmodBC(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBC {
            get {
                string originalJavaResult = this.fvBC;
                return originalJavaResult;
            }
            set {
                this.SetvBC(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pRedBC {
            get {
                string originalJavaResult = this.fpRedBC;
                return originalJavaResult;
            }
            set {
                this.SetpRedBC(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pICMS {
            get {
                string originalJavaResult = this.fpICMS;
                return originalJavaResult;
            }
            set {
                this.SetpICMS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMS {
            get {
                string originalJavaResult = this.fvICMS;
                return originalJavaResult;
            }
            set {
                this.SetvICMS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBCFCP {
            get {
                string originalJavaResult = this.fvBCFCP;
                return originalJavaResult;
            }
            set {
                this.SetvBCFCP(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pFCP {
            get {
                string originalJavaResult = this.fpFCP;
                return originalJavaResult;
            }
            set {
                this.SetpFCP(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vFCP {
            get {
                string originalJavaResult = this.fvFCP;
                return originalJavaResult;
            }
            set {
                this.SetvFCP(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string modBCST {
            get {
                string originalJavaResult = this.fmodBCST;
                return originalJavaResult;
            }
            set {
                this.SetmodBCST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pMVAST {
            get {
                string originalJavaResult = this.fpMVAST;
                return originalJavaResult;
            }
            set {
                this.SetpMVAST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pRedBCST {
            get {
                string originalJavaResult = this.fpRedBCST;
                return originalJavaResult;
            }
            set {
                this.SetpRedBCST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBCST {
            get {
                string originalJavaResult = this.fvBCST;
                return originalJavaResult;
            }
            set {
                this.SetvBCST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pICMSST {
            get {
                string originalJavaResult = this.fpICMSST;
                return originalJavaResult;
            }
            set {
                this.SetpICMSST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSST {
            get {
                string originalJavaResult = this.fvICMSST;
                return originalJavaResult;
            }
            set {
                this.SetvICMSST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBCFCPST {
            get {
                string originalJavaResult = this.fvBCFCPST;
                return originalJavaResult;
            }
            set {
                this.SetvBCFCPST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pFCPST {
            get {
                string originalJavaResult = this.fpFCPST;
                return originalJavaResult;
            }
            set {
                this.SetpFCPST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vFCPST {
            get {
                string originalJavaResult = this.fvFCPST;
                return originalJavaResult;
            }
            set {
                this.SetvFCPST(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMSDeson
        {
            get
            {
                return this.fvICMSDeson;
            }
            set
            {
                this.SetvICMSDeson(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string motDesICMS
        {
            get
            {
                return this.fmotDesICMS;
            }
            set
            {
                this.SetmotDesICMS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMSSTDeson
        {
            get
            {
                return this.fvICMSSTDeson;
            }
            set
            {
                this.SetvICMSSTDeson(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string motDesICMSST
        {
            get
            {
                return this.fmotDesICMSST;
            }
            set
            {
                this.SetmotDesICMSST(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string indDeduzDeson
        {
            get
            {
                return this.findDeduzDeson;
            }
            set
            {
                this.SetindDeduzDeson(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool indDeduzDesonSpecified
        {
            get
            {
                return this.findDeduzDesonSpecified;
            }
            set
            {
                this.findDeduzDesonSpecified = value;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(cp Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(cp Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(cp Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(cp Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(cp Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(cp Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(cp Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeDetImpostoICMSICMS90()
        {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
}
