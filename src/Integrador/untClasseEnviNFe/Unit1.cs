using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Elrevia.Vcl;
using untClasseEnviNFe;

namespace untClasseEnviNFe
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	public partial class TMonofasia
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class bs : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public bs()
			{
				this.FInstanceTypeHandle = typeof(TMonofasia).TypeHandle;
			}

			static bs()
			{
				TMonofasia.bs.sq = new TMonofasia.bs();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMonofasia).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TMonofasia();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TMonofasiaGMonoPadrao
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class bt : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public bt()
			{
				this.FInstanceTypeHandle = typeof(TMonofasiaGMonoPadrao).TypeHandle;
			}

			static bt()
			{
				TMonofasiaGMonoPadrao.bt.sr = new TMonofasiaGMonoPadrao.bt();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMonofasiaGMonoPadrao).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TMonofasiaGMonoPadrao();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TMonofasiaGMonoReten
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class bu : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public bu()
			{
				this.FInstanceTypeHandle = typeof(TMonofasiaGMonoReten).TypeHandle;
			}

			static bu()
			{
				TMonofasiaGMonoReten.bu.ss = new TMonofasiaGMonoReten.bu();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMonofasiaGMonoReten).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TMonofasiaGMonoReten();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TMonofasiaGMonoRet
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class bv : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public bv()
			{
				this.FInstanceTypeHandle = typeof(TMonofasiaGMonoRet).TypeHandle;
			}

			static bv()
			{
				TMonofasiaGMonoRet.bv.st = new TMonofasiaGMonoRet.bv();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMonofasiaGMonoRet).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TMonofasiaGMonoRet();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TMonofasiaGMonoDif
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class bw : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public bw()
			{
				this.FInstanceTypeHandle = typeof(TMonofasiaGMonoDif).TypeHandle;
			}

			static bw()
			{
				TMonofasiaGMonoDif.bw.su = new TMonofasiaGMonoDif.bw();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMonofasiaGMonoDif).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TMonofasiaGMonoDif();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TTransfCred
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class bx : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public bx()
			{
				this.FInstanceTypeHandle = typeof(TTransfCred).TypeHandle;
			}

			static bx()
			{
				TTransfCred.bx.sv = new TTransfCred.bx();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTransfCred).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TTransfCred();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TCredPresIBSZFM
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class bz : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public bz()
			{
				this.FInstanceTypeHandle = typeof(TCredPresIBSZFM).TypeHandle;
			}

			static bz()
			{
				TCredPresIBSZFM.bz.sw = new TCredPresIBSZFM.bz();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCredPresIBSZFM).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TCredPresIBSZFM();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TCredPresOper
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ca : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public ca()
			{
				this.FInstanceTypeHandle = typeof(TCredPresOper).TypeHandle;
			}

			static ca()
			{
				TCredPresOper.ca.sx = new TCredPresOper.ca();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCredPresOper).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TCredPresOper();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TCredPres
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cb : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cb()
			{
				this.FInstanceTypeHandle = typeof(TCredPres).TypeHandle;
			}

			static cb()
			{
				TCredPres.cb.sy = new TCredPres.cb();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCredPres).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TCredPres();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS00
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cc : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cc()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS00).TypeHandle;
			}

			static cc()
			{
				TNFeInfNFeDetImpostoICMSICMS00.cc.sz = new TNFeInfNFeDetImpostoICMSICMS00.cc();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS00).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS00();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(TNFeInfNFeDetImpostoICMSICMS00))]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMS
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cd : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cd()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMS).TypeHandle;
			}

			static cd()
			{
				TNFeInfNFeDetImpostoICMS.cd.ta = new TNFeInfNFeDetImpostoICMS.cd();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMS).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMS();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS02
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ce : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public ce()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS02).TypeHandle;
			}

			static ce()
			{
				TNFeInfNFeDetImpostoICMSICMS02.ce.tb = new TNFeInfNFeDetImpostoICMSICMS02.ce();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS02).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS02();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS10
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cf : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cf()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS10).TypeHandle;
			}

			static cf()
			{
				TNFeInfNFeDetImpostoICMSICMS10.cf.tc = new TNFeInfNFeDetImpostoICMSICMS10.cf();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS10).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS10();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS15
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cg : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cg()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS15).TypeHandle;
			}

			static cg()
			{
				TNFeInfNFeDetImpostoICMSICMS15.cg.td = new TNFeInfNFeDetImpostoICMSICMS15.cg();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS15).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS15();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS20
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ch : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public ch()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS20).TypeHandle;
			}

			static ch()
			{
				TNFeInfNFeDetImpostoICMSICMS20.ch.te = new TNFeInfNFeDetImpostoICMSICMS20.ch();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS20).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS20();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS30
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ci : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public ci()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS30).TypeHandle;
			}

			static ci()
			{
				TNFeInfNFeDetImpostoICMSICMS30.ci.tf = new TNFeInfNFeDetImpostoICMSICMS30.ci();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS30).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS30();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS40
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cj : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cj()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS40).TypeHandle;
			}

			static cj()
			{
				TNFeInfNFeDetImpostoICMSICMS40.cj.tg = new TNFeInfNFeDetImpostoICMSICMS40.cj();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS40).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS40();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS51
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ck : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public ck()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS51).TypeHandle;
			}

			static ck()
			{
				TNFeInfNFeDetImpostoICMSICMS51.ck.th = new TNFeInfNFeDetImpostoICMSICMS51.ck();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS51).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS51();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS53
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cl : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cl()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS53).TypeHandle;
			}

			static cl()
			{
				TNFeInfNFeDetImpostoICMSICMS53.cl.ti = new TNFeInfNFeDetImpostoICMSICMS53.cl();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS53).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS53();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS60
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cm : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cm()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS60).TypeHandle;
			}

			static cm()
			{
				TNFeInfNFeDetImpostoICMSICMS60.cm.tj = new TNFeInfNFeDetImpostoICMSICMS60.cm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS60).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS60();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS61
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cn : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cn()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS61).TypeHandle;
			}

			static cn()
			{
				TNFeInfNFeDetImpostoICMSICMS61.cn.tk = new TNFeInfNFeDetImpostoICMSICMS61.cn();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS61).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS61();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS70
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class co : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public co()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS70).TypeHandle;
			}

			static co()
			{
				TNFeInfNFeDetImpostoICMSICMS70.co.tl = new TNFeInfNFeDetImpostoICMSICMS70.co();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS70).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS70();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS90
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cp : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cp()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMS90).TypeHandle;
			}

			static cp()
			{
				TNFeInfNFeDetImpostoICMSICMS90.cp.tm = new TNFeInfNFeDetImpostoICMSICMS90.cp();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMS90).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMS90();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMSPart
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cq : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cq()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSPart).TypeHandle;
			}

			static cq()
			{
				TNFeInfNFeDetImpostoICMSICMSPart.cq.tn = new TNFeInfNFeDetImpostoICMSICMSPart.cq();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSPart).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMSPart();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cr : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cr()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip).TypeHandle;
			}

			static cr()
			{
				TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr.to = new TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip.cr();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip();
			}

		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMSSN101
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class cs : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public cs()
			{
				this.FInstanceTypeHandle = typeof(TNFeInfNFeDetImpostoICMSICMSSN101).TypeHandle;
			}

			static cs()
			{
				TNFeInfNFeDetImpostoICMSICMSSN101.cs.tp = new TNFeInfNFeDetImpostoICMSICMSSN101.cs();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNFeInfNFeDetImpostoICMSICMSSN101).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307() // default constructor
			{
				return new TNFeInfNFeDetImpostoICMSICMSSN101();
			}

		}
	}

}
