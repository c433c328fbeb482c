namespace untClasseEnviNFe 
{
  using System.Diagnostics;
  using System.Xml.Serialization;
  using System;
  using System.Xml.Schema;
  using System.ComponentModel;
  using System.CodeDom.Compiler;
  
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoICMSICMSSN102 {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tp = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSSN102).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSSN102).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoICMSICMSSN102();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoICMSICMSSN201 {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tq = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSSN201).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSSN201).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoICMSICMSSN201();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoICMSICMSSN202 {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tr = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSSN202).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSSN202).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoICMSICMSSN202();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoICMSICMSSN500 {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ts = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSSN500).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSSN500).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoICMSICMSSN500();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoICMSICMSSN900 {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tt = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSSN900).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSSN900).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoICMSICMSSN900();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoICMSICMSST {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tu = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSST).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSST).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoICMSICMSST();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoII {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tv = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoII).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoII).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoII();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TIpi {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tw = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIpi).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TIpi).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TIpi();
      }
      
    }
    
  }

  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TIpiIPINT {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tx = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIpiIPINT).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TIpiIPINT).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TIpiIPINT();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TIpiIPITrib {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ty = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIpiIPITrib).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TIpiIPITrib).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TIpiIPITrib();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoISSQN {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          tz = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoISSQN).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoISSQN).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoISSQN();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoDevol {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ua = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoDevol).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoDevol).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoDevol();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetImpostoDevolIPI {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ub = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoDevolIPI).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoDevolIPI).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetImpostoDevolIPI();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetObsItem {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          uc = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetObsItem).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetObsItem).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetObsItem();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetObsItemObsCont {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ud = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetObsItemObsCont).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetObsItemObsCont).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetObsItemObsCont();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetObsItemObsFisco {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ue = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetObsItemObsFisco).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetObsItemObsFisco).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetObsItemObsFisco();
      }
      
    }
    
  }

  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeDetDFeReferenciado {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ug = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetDFeReferenciado).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeDetDFeReferenciado).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeDetDFeReferenciado();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeTotal {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          uh = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeTotal).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeTotal).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeTotal();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeTotalICMSTot {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ui = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeTotalICMSTot).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeTotalICMSTot).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeTotalICMSTot();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeTotalISSQNtot {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          uj = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeTotalISSQNtot).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeTotalISSQNtot).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeTotalISSQNtot();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeTotalRetTrib {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          uk = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeTotalRetTrib).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TNFeInfNFeTotalRetTrib).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TNFeInfNFeTotalRetTrib();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TISTot {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
      public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          ul = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TISTot).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TISTot).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TISTot();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TIBSCBSMonoTot {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          um = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIBSCBSMonoTot).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TIBSCBSMonoTot).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TIBSCBSMonoTot();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TIBSCBSMonoTotGIBS {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          un = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIBSCBSMonoTotGIBS).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TIBSCBSMonoTotGIBS).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TIBSCBSMonoTotGIBS();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TIBSCBSMonoTotGIBSGIBSUF {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          uo = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIBSCBSMonoTotGIBSGIBSUF).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TIBSCBSMonoTotGIBSGIBSUF).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TIBSCBSMonoTotGIBSGIBSUF();
      }
      
    }
    
  }
  
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [Serializable()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TIBSCBSMonoTotGIBSGIBSMun {
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Meta : Elrevia.Delphi.__na21253d601aa31a4612b438b {
      static Meta()
      {
          up = new Meta();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIBSCBSMonoTotGIBSGIBSMun).TypeHandle);
      }
      public Meta()
      {
          FInstanceTypeHandle = typeof(TIBSCBSMonoTotGIBSGIBSMun).TypeHandle;
      }
      
      public virtual object CreateInstance()
      {
          return new TIBSCBSMonoTotGIBSGIBSMun();
      }
      
    }
    
  }
  
}
