using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Vcl;
namespace untClasseSATCFe
{

	[Serializable]
	[XmlType(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCFe")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class envCFeCFeInfCFeTotalICMSTot
	{

		[System.ComponentModel.Browsable(false)]
		public string vICMS
		{
			get
			{
				string result = this.fvICMS;
				return result;
			}
			set
			{
				this.fvICMS = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vProd
		{
			get
			{
				string result = this.fvProd;
				return result;
			}
			set
			{
				this.fvProd = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vDesc
		{
			get
			{
				string result = this.fvDesc;
				return result;
			}
			set
			{
				this.fvDesc = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vPIS
		{
			get
			{
				string result = this.fvPIS;
				return result;
			}
			set
			{
				this.fvPIS = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vCOFINS
		{
			get
			{
				string result = this.fvCOFINS;
				return result;
			}
			set
			{
				this.fvCOFINS = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vPISST
		{
			get
			{
				return this.fvPISST;
			}
			set
			{
				this.fvPISST = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vCOFINSST
		{
			get
			{
				string result = this.fvCOFINSST;
				return result;
			}
			set
			{
				this.fvCOFINSST = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vOutro
		{
			get
			{
				string result = this.fvOutro;
				return result;
			}
			set
			{
				this.fvOutro = value;
			}
		}

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		internal string fvICMS;

		internal string fvProd;

		internal string fvDesc;

		internal string fvPIS;

		internal string fvCOFINS;

		internal string fvPISST;

		internal string fvCOFINSST;

		internal string fvOutro;
	}

	[Serializable]
	[XmlType(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCFe")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class envCFeCFeInfCFeTotalISSQNtot
	{

		[System.ComponentModel.Browsable(false)]
		public string vBC
		{
			get
			{
				string result = this.fvBC;
				return result;
			}
			set
			{
				this.fvBC = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vISS
		{
			get
			{
				string result = this.fvISS;
				return result;
			}
			set
			{
				this.fvISS = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vPIS
		{
			get
			{
				string result = this.fvPIS;
				return result;
			}
			set
			{
				this.fvPIS = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vCOFINS
		{
			get
			{
				string result = this.fvCOFINS;
				return result;
			}
			set
			{
				this.fvCOFINS = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vPISST
		{
			get
			{
				string result = this.fvPISST;
				return result;
			}
			set
			{
				this.fvPISST = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vCOFINSST
		{
			get
			{
				string result = this.fvCOFINSST;
				return result;
			}
			set
			{
				this.fvCOFINSST = value;
			}
		}

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		internal string fvBC;

		internal string fvISS;

		internal string fvPIS;

		internal string fvCOFINS;

		internal string fvPISST;

		internal string fvCOFINSST;
	}

	[Serializable]
	[XmlType(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCFe")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class envCFeCFeInfCFeTotalDescAcrEntr
	{

		[System.ComponentModel.Browsable(false)]
		[XmlElement("vAcresSubtot", typeof(string))]
		[XmlElement("vDescSubtot", typeof(string))]
		[XmlChoiceIdentifier("ItemElementName")]
		public string Item
		{
			get
			{
				string result = this.fitem;
				return result;
			}
			set
			{
				this.fitem = value;
			}
		}

		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public TotalDescAcrEntr ItemElementName
		{
			get
			{
				TotalDescAcrEntr result = this.fitemElementName;
				return result;
			}
			set
			{
				this.fitemElementName = value;
			}
		}

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		internal string fitem;

		internal TotalDescAcrEntr fitemElementName;
	}

	[Serializable]
	[XmlType(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCFe")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class envCFeCFeInfCFePgto
	{

		[System.ComponentModel.Browsable(false)]
		[XmlElement("MP")]
		public envCFeCFeInfCFePgtoMP[] MP
		{
			get
			{
				envCFeCFeInfCFePgtoMP[] result = this.fmp;
				return result;
			}
			set
			{
				this.fmp = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vTroco
		{
			get
			{
				string result = this.fvTroco;
				return result;
			}
			set
			{
				this.fvTroco = value;
			}
		}

		public void SetaOcorMP(int Tam)
		{
			envCFeCFeInfCFePgto id = this;
			envCFeCFeInfCFePgtoMP[] array = id.fmp;
			envCFeCFeInfCFePgtoMP[] array2 = new envCFeCFeInfCFePgtoMP[(Tam >= 0) ? Tam : 0];
			if (Tam > 0 && array != null)
			{
				int num1 = array.Length;
				int num;
				if (num1 > Tam)
				{
					num = Tam;
				}
				else
				{
					num = num1;
				}
				if (num > 0)
				{
					Array.Copy(array, array2, num);
				}
			}
			id.fmp = array2;
			int num2 = 0;
			int num3 = Tam - 1;
			int num4 = num2;
			if (num3 >= num4)
			{
				num3++;
				do
				{
					this.MP[num4] = new envCFeCFeInfCFePgtoMP();
					num4++;
				}
				while (num4 != num3);
			}
		}

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		internal envCFeCFeInfCFePgtoMP[] fmp;

		internal string fvTroco;
	}

	[Serializable]
	[XmlType(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCFe")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class envCFeCFeInfCFePgtoMP
	{

		internal void SetcAdmC(string cAdmC)
		{
			this.fcAdmC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cAdmC));
		}

		[System.ComponentModel.Browsable(false)]
		public string cMP
		{
			get
			{
				string result = this.fcMP;
				return result;
			}
			set
			{
				this.fcMP = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vMP
		{
			get
			{
				string result = this.fvMP;
				return result;
			}
			set
			{
				this.fvMP = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string cAdmC
		{
			get
			{
				string result = this.fcAdmC;
				return result;
			}
			set
			{
				this.SetcAdmC(value);
			}
		}

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		internal string fcMP;

		internal string fvMP;

		internal string fcAdmC;
	}

	[Serializable]
	[XmlType(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[TUnitName("untClasseSATCFe")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	public class envCFeCFeInfCFeInfAdic
	{

		internal void SetinfCpl(string infCpl)
		{
			this.finfCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(infCpl));
		}

		[System.ComponentModel.Browsable(false)]
		public string infCpl
		{
			get
			{
				string result = this.finfCpl;
				return result;
			}
			set
			{
				this.SetinfCpl(value);
			}
		}

		public void Free() { TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

		internal string finfCpl;
	}
}
