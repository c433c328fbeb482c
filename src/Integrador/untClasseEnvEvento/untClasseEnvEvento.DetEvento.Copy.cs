/*
 * Defines the XML-serializable classes for an event's detail section and for one entry of its
 * gCredPresOper group. These are mapped to the namespace named in the XmlType attributes.
 * TEventoInfEventoDetEvento keeps ten string slots. Each slot is paired with an enum-typed
 * selector that tells XmlSerializer which of several allowed element names the slot is written
 * under and read from. It also holds repeating groups as arrays and single nested groups as object
 * references, each emitted as its own child element. The SetaOcor methods resize those arrays in
 * place, keeping the leading entries, so callers can grow or shrink a group and then fill the new
 * slots before serializing.
 */
using System;
using System.Xml.Serialization;

using untClasseBase;

namespace untClasseEnvEvento
{
  
  /// <summary>
  /// AnonymousType=true maps this class to an element's inline schema type rather than a named
  /// type. Browsable(false) on the members only hides them from designer property grids and does
  /// not change the XML.
  /// </summary>
  [System.Serializable]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  public class TEventoInfEventoDetEvento {
    
    internal untClasseBase.TEventoInfEventoDetEventoDescEvento fdescEvento;
    
    /// <summary>
    /// Backing field for Item1. Each fitemN/fitemNElementName pair works as one choice slot: the
    /// string is the element text and the enum records which element name it carries.
    /// </summary>
    internal string fitem1;
    
    internal untClasseBase.TipoEventoItem1 fitem1ElementName;
    
    internal string fitem2;
    
    internal untClasseBase.TipoEventoItem2 fitem2ElementName;
    
    internal string fitem3;
    
    internal untClasseBase.TipoEventoItem3 fitem3ElementName;
    
    internal string fitem4;
    
    internal untClasseBase.TipoEventoItem4 fitem4ElementName;
    
    internal string fitem5;
    
    internal untClasseBase.TipoEventoItem5 fitem5ElementName;
    
    internal string fitem6;
    
    internal untClasseBase.TipoEventoItem6 fitem6ElementName;
    
    internal string fitem7;
    
    internal untClasseBase.TipoEventoItem7 fitem7ElementName;
    
    internal string fitem8;
    
    internal untClasseBase.TipoEventoItem8 fitem8ElementName;
    
    internal string fitem9;
    
    internal untClasseBase.TipoEventoItem9 fitem9ElementName;
    
    internal string fitem10;
    
    internal untClasseBase.TipoEventoItem10 fitem10ElementName;
    
    /// <summary>
    /// Backing field for versao, which is written as an XML attribute rather than a child element.
    /// </summary>
    internal string fversao;
    
    /// <summary>
    /// Backing fields for the repeating groups. A null array emits no elements, and each array
    /// entry becomes one sibling element.
    /// </summary>
    internal TEventoInfEventoDetEventogCredPresOper[] fgCredPresOper;
    
    internal TEventoInfEventoDetEventogConsumo[] fgConsumo;
    
    internal TEventoInfEventoDetEventogImobilizacao[] fgImobilizacao;
    
    internal TEventoInfEventoDetEventogConsumoComb[] fgConsumoComb;
    
    internal TEventoInfEventoDetEventogCredito[] fgCredito;
    
    internal TEventoInfEventoDetEventogPerecimento[] fgPerecimento;
    
    internal TEventoInfEventoDetEventogItemNaoFornecido[] fgItemNaoFornecido;
    
    /// <summary>
    /// Single nested groups; a null reference omits the element entirely.
    /// </summary>
    internal TEventoInfEventoDetEventogPgto fgPgto;
    
    internal TEventoInfEventoDetEventoDest fdest;
    
    /// <summary>
    /// XmlSerializer writes Item1 under whichever of xCorrecao, cOrgaoAutor or nProt
    /// Item1ElementName selects, and on reading it sets Item1ElementName from the element it found.
    /// Only one of the three can exist per instance because there is one slot. If Item1 is set but
    /// the selector is left untouched, the enum's zero value decides the name. A null Item1 writes
    /// nothing.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("xCorrecao", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("cOrgaoAutor", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("nProt", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item1 {
      get {
        string result = this.fitem1;
        return result;
      }
      set {
        this.fitem1 = value;
      }
    }
    
    /// <summary>
    /// XmlIgnore keeps the selector out of the XML itself; its only role is to steer Item1's
    /// element name through XmlChoiceIdentifier.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem1 Item1ElementName {
      get {
        untClasseBase.TipoEventoItem1 result = this.fitem1ElementName;
        return result;
      }
      set {
        this.fitem1ElementName = value;
      }
    }
    
    /// <summary>
    /// Choice slot among tpAutor, xCondUso, verAplic1 and xJust. For example, to emit xJust, assign
    /// the text to Item2 and set Item2ElementName to the member that matches xJust.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("tpAutor", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("xCondUso", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("verAplic1", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("xJust", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item2 {
      get {
        string result = this.fitem2;
        return result;
      }
      set {
        this.fitem2 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item2. Reading XML overwrites it with the name of the element actually present.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem2 Item2ElementName {
      get {
        untClasseBase.TipoEventoItem2 result = this.fitem2ElementName;
        return result;
      }
      set {
        this.fitem2ElementName = value;
      }
    }
    
    /// <summary>
    /// Choice slot between tpEventoAut and verAplic, selected by Item3ElementName.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("tpEventoAut", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("verAplic", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item3ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item3 {
      get {
        string result = this.fitem3;
        return result;
      }
      set {
        this.fitem3 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item3, ignored in the XML output itself.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem3 Item3ElementName {
      get {
        untClasseBase.TipoEventoItem3 result = this.fitem3ElementName;
        return result;
      }
      set {
        this.fitem3ElementName = value;
      }
    }
    
    /// <summary>
    /// Choice slot with eight possible element names, from dhEmi to nProtEvento. As with the other
    /// slots, only the one selected by Item4ElementName is written, and its value stays plain text
    /// with no date or number parsing here.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("dhEmi", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("nProt1", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("dPrevEntrega", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("autXML", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("indAceitacao", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("indQuitacao", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("dhEntrega", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("nProtEvento", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item4ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item4 {
      get {
        string result = this.fitem4;
        return result;
      }
      set {
        this.fitem4 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item4; it must name one of the eight elements listed on Item4 for the value to
    /// serialize under that name.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem4 Item4ElementName {
      get {
        untClasseBase.TipoEventoItem4 result = this.fitem4ElementName;
        return result;
      }
      set {
        this.fitem4ElementName = value;
      }
    }
    
    /// <summary>
    /// Choice slot among tpNF, tpAutorizacao and nDoc, selected by Item5ElementName.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("tpNF", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("tpAutorizacao", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("nDoc", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item5ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item5 {
      get {
        string result = this.fitem5;
        return result;
      }
      set {
        this.fitem5 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item5.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem5 Item5ElementName {
      get {
        untClasseBase.TipoEventoItem5 result = this.fitem5ElementName;
        return result;
      }
      set {
        this.fitem5ElementName = value;
      }
    }
    
    /// <summary>
    /// Choice slot among IE, xCondUso1 and xNome, selected by Item6ElementName.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("IE", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("xCondUso1", typeof(string))]
    [global::System.Xml.Serialization.XmlElementAttribute("xNome", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item6ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item6 {
      get {
        string result = this.fitem6;
        return result;
      }
      set {
        this.fitem6 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item6.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem6 Item6ElementName {
      get {
        untClasseBase.TipoEventoItem6 result = this.fitem6ElementName;
        return result;
      }
      set {
        this.fitem6ElementName = value;
      }
    }
    
    /// <summary>
    /// Only one name, latGPS, is allowed here, yet the slot still goes through the choice
    /// mechanism, so Item7ElementName must still point at it.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("latGPS", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item7ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item7 {
      get {
        string result = this.fitem7;
        return result;
      }
      set {
        this.fitem7 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item7.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem7 Item7ElementName {
      get {
        untClasseBase.TipoEventoItem7 result = this.fitem7ElementName;
        return result;
      }
      set {
        this.fitem7ElementName = value;
      }
    }
    
    /// <summary>
    /// Single-name choice slot for longGPS, following the same pattern as Item7.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("longGPS", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item8ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item8 {
      get {
        string result = this.fitem8;
        return result;
      }
      set {
        this.fitem8 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item8.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem8 Item8ElementName {
      get {
        untClasseBase.TipoEventoItem8 result = this.fitem8ElementName;
        return result;
      }
      set {
        this.fitem8ElementName = value;
      }
    }
    
    /// <summary>
    /// Single-name choice slot for hashComprovante; the value is stored and written as given, with
    /// no hashing done here.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("hashComprovante", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item9ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item9 {
      get {
        string result = this.fitem9;
        return result;
      }
      set {
        this.fitem9 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item9.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem9 Item9ElementName {
      get {
        untClasseBase.TipoEventoItem9 result = this.fitem9ElementName;
        return result;
      }
      set {
        this.fitem9ElementName = value;
      }
    }
    
    /// <summary>
    /// Single-name choice slot for dhHashComprovante, kept as text.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("dhHashComprovante", typeof(string))]
    [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item10ElementName")]
    [global::System.ComponentModel.Browsable(false)]
    public string Item10 {
      get {
        string result = this.fitem10;
        return result;
      }
      set {
        this.fitem10 = value;
      }
    }
    
    /// <summary>
    /// Selector for Item10.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoEventoItem10 Item10ElementName {
      get {
        untClasseBase.TipoEventoItem10 result = this.fitem10ElementName;
        return result;
      }
      set {
        this.fitem10ElementName = value;
      }
    }
    
    /// <summary>
    /// Written as the versao attribute on this element; a null value omits the attribute.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public string versao {
      get {
        string result = this.fversao;
        return result;
      }
      set {
        this.fversao = value;
      }
    }
    
    /// <summary>
    /// Applying XmlElement to an array flattens it: each entry appears as a repeated gCredPresOper
    /// sibling with no wrapping container. A null array, and likewise an empty one, produces no
    /// elements. SetaOcorgCredPressOper resizes this array.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("gCredPresOper")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogCredPresOper[] gCredPresOper {
      get {
        TEventoInfEventoDetEventogCredPresOper[] result = this.fgCredPresOper;
        return result;
      }
      set {
        this.fgCredPresOper = value;
      }
    }
    
    /// <summary>
    /// Flattened repeating gConsumo elements, resized by SetaOcorgConsumo.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("gConsumo")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogConsumo[] gConsumo {
      get {
        TEventoInfEventoDetEventogConsumo[] result = this.fgConsumo;
        return result;
      }
      set {
        this.fgConsumo = value;
      }
    }
    
    /// <summary>
    /// Flattened repeating gImobilizacao elements, resized by SetaOcorgImobilizacao.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("gImobilizacao")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogImobilizacao[] gImobilizacao {
      get {
        TEventoInfEventoDetEventogImobilizacao[] result = this.fgImobilizacao;
        return result;
      }
      set {
        this.fgImobilizacao = value;
      }
    }
    
    /// <summary>
    /// Flattened repeating gConsumoComb elements, resized by SetaOcorgConsumoComb.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("gConsumoComb")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogConsumoComb[] gConsumoComb {
      get {
        TEventoInfEventoDetEventogConsumoComb[] result = this.fgConsumoComb;
        return result;
      }
      set {
        this.fgConsumoComb = value;
      }
    }
    
    /// <summary>
    /// Flattened repeating gCredito elements, resized by SetaOcorgCredito.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("gCredito")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogCredito[] gCredito {
      get {
        TEventoInfEventoDetEventogCredito[] result = this.fgCredito;
        return result;
      }
      set {
        this.fgCredito = value;
      }
    }
    
    /// <summary>
    /// Flattened repeating gPerecimento elements, resized by SetaOcorgPerecimento.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("gPerecimento")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogPerecimento[] gPerecimento {
      get {
        TEventoInfEventoDetEventogPerecimento[] result = this.fgPerecimento;
        return result;
      }
      set {
        this.fgPerecimento = value;
      }
    }
    
    /// <summary>
    /// Flattened repeating gItemNaoFornecido elements, resized by SetaOcorgItemNaoFornecido.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("gItemNaoFornecido")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogItemNaoFornecido[] gItemNaoFornecido {
      get {
        TEventoInfEventoDetEventogItemNaoFornecido[] result = this.fgItemNaoFornecido;
        return result;
      }
      set {
        this.fgItemNaoFornecido = value;
      }
    }
    
    /// <summary>
    /// A single gPgto element rather than a list; null leaves it out.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("gPgto")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogPgto gPgto {
      get {
        TEventoInfEventoDetEventogPgto result = this.fgPgto;
        return result;
      }
      set {
        this.fgPgto = value;
      }
    }
    
    /// <summary>
    /// A single dest element; null leaves it out.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("dest")]
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventoDest dest {
      get {
        TEventoInfEventoDetEventoDest result = this.fdest;
        return result;
      }
      set {
        this.fdest = value;
      }
    }
    
    /// <summary>
    /// Without an XmlElement attribute, XmlSerializer uses the property name descEvento as the
    /// element name.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public untClasseBase.TEventoInfEventoDetEventoDescEvento descEvento {
      get {
        untClasseBase.TEventoInfEventoDetEventoDescEvento result = this.fdescEvento;
        return result;
      }
      set {
        this.fdescEvento = value;
      }
    }
    
    /// <summary>
    /// Replaces gCredPresOper with a new array of length Tam, keeping the leading entries. For
    /// example, with 3 existing entries and Tam 5, the result has 5 slots: the first 3 hold the old
    /// objects and slots 3 and 4 are null. With Tam 2, only the first 2 survive. Tam of 0 or less
    /// leaves an empty, non-null array.
    /// </summary>
    public void SetaOcorgCredPressOper( int Tam )  {
      TEventoInfEventoDetEvento self = this ;
      TEventoInfEventoDetEventogCredPresOper[] lista = self.fgCredPresOper;
      // A negative length would make the array creation throw, so it is clamped to zero, giving an
      // empty array.
      int ntam = Tam ;
      if (Tam < 0 ) 
        ntam = 0 ;
      TEventoInfEventoDetEventogCredPresOper[] listaN = new TEventoInfEventoDetEventogCredPresOper[ntam];
      
      TEventoInfEventoDetEventogCredPresOper[] result = listaN;
      // Copying happens only when there is a positive target length and an existing array. A null
      // old array simply leaves every new slot null.
      if ((Tam > 0) 
         && (lista != null )) 
            {
          // min becomes the smaller of the old length and Tam, so Array.Copy never reads or writes
          // past either array. For example, old length 4 and Tam 2 gives min 2.
          int min;
          if ((min = lista.Length) > Tam)
            min = Tam;
          // Skips the copy when the old array is empty.
          if(min > 0 ) 
            System.Array.Copy(lista, result, min);
      }
      // The field gets a new array object, so any reference to the old array held elsewhere stops
      // tracking this property. The copy is shallow: the kept entries are the same objects, not
      // clones.
      self.fgCredPresOper = listaN;
    }
    
    /// <summary>
    /// Same resize-and-keep-prefix logic as SetaOcorgCredPressOper, applied to gConsumo. New slots
    /// start null and must be assigned to carry data.
    /// </summary>
    public void SetaOcorgConsumo( int Tam )  {
      TEventoInfEventoDetEvento self = this ;
      TEventoInfEventoDetEventogConsumo[] lista = self.fgConsumo;
      // Clamp so a negative Tam yields an empty array instead of an exception.
      int ntam = Tam ;
      if (Tam < 0 ) 
        ntam = 0 ;
      TEventoInfEventoDetEventogConsumo[] listaN = new TEventoInfEventoDetEventogConsumo[ntam];
      
      TEventoInfEventoDetEventogConsumo[] result = listaN;
      if ((Tam > 0) 
         && (lista != null )) 
            {
          // Copy count is the smaller of the old length and Tam.
          int min;
          if ((min = lista.Length) > Tam)
            min = Tam;
          if(min > 0 ) 
            System.Array.Copy(lista, result, min);
      }
      self.fgConsumo = listaN;
    }
    
    /// <summary>
    /// Resizes gImobilizacao with the same clamp, prefix copy and field replacement as the other
    /// SetaOcor methods.
    /// </summary>
    public void SetaOcorgImobilizacao( int Tam )  {
      TEventoInfEventoDetEvento self = this ;
      TEventoInfEventoDetEventogImobilizacao[] lista = self.fgImobilizacao;
      int ntam = Tam ;
      if (Tam < 0 ) 
        ntam = 0 ;
      TEventoInfEventoDetEventogImobilizacao[] listaN = new TEventoInfEventoDetEventogImobilizacao[ntam];
      
      TEventoInfEventoDetEventogImobilizacao[] result = listaN;
      // No copy when the old array is null or Tam is not positive.
      if ((Tam > 0) 
         && (lista != null )) 
            {
          int min;
          if ((min = lista.Length) > Tam)
            min = Tam;
          if(min > 0 ) 
            System.Array.Copy(lista, result, min);
      }
      self.fgImobilizacao = listaN;
    }
    
    /// <summary>
    /// Resizes gConsumoComb the same way. For example, shrinking from 4 to 1 keeps only the first
    /// entry.
    /// </summary>
    public void SetaOcorgConsumoComb( int Tam )  {
      TEventoInfEventoDetEvento self = this ;
      TEventoInfEventoDetEventogConsumoComb[] lista = self.fgConsumoComb;
      int ntam = Tam ;
      if (Tam < 0 ) 
        ntam = 0 ;
      TEventoInfEventoDetEventogConsumoComb[] listaN = new TEventoInfEventoDetEventogConsumoComb[ntam];
      
      TEventoInfEventoDetEventogConsumoComb[] result = listaN;
      if ((Tam > 0) 
         && (lista != null )) 
            {
          // Bounds the copy by both lengths.
          int min;
          if ((min = lista.Length) > Tam)
            min = Tam;
          if(min > 0 ) 
            System.Array.Copy(lista, result, min);
      }
      self.fgConsumoComb = listaN;
    }
    
    /// <summary>
    /// Resizes gCredito the same way. Growing from null to 2 yields two null slots.
    /// </summary>
    public void SetaOcorgCredito( int Tam )  {
      TEventoInfEventoDetEvento self = this ;
      TEventoInfEventoDetEventogCredito[] lista = self.fgCredito;
      int ntam = Tam ;
      if (Tam < 0 ) 
        ntam = 0 ;
      TEventoInfEventoDetEventogCredito[] listaN = new TEventoInfEventoDetEventogCredito[ntam];
      
      TEventoInfEventoDetEventogCredito[] result = listaN;
      if ((Tam > 0) 
         && (lista != null )) 
            {
          // Bounds the copy by both lengths.
          int min;
          if ((min = lista.Length) > Tam)
            min = Tam;
          if(min > 0 ) 
            System.Array.Copy(lista, result, min);
      }
      self.fgCredito = listaN;
    }
    
    /// <summary>
    /// Resizes gPerecimento with the same clamp and shallow prefix copy.
    /// </summary>
    public void SetaOcorgPerecimento( int Tam )  {
      TEventoInfEventoDetEvento self = this ;
      TEventoInfEventoDetEventogPerecimento[] lista = self.fgPerecimento;
      int ntam = Tam ;
      if (Tam < 0 ) 
        ntam = 0 ;
      TEventoInfEventoDetEventogPerecimento[] listaN = new TEventoInfEventoDetEventogPerecimento[ntam];
      
      TEventoInfEventoDetEventogPerecimento[] result = listaN;
      if ((Tam > 0) 
         && (lista != null )) 
            {
          // Bounds the copy by both lengths.
          int min;
          if ((min = lista.Length) > Tam)
            min = Tam;
          if(min > 0 ) 
            System.Array.Copy(lista, result, min);
      }
      self.fgPerecimento = listaN;
    }
    
    /// <summary>
    /// Resizes gItemNaoFornecido with the same logic. After any call the field is non-null, even
    /// for Tam 0.
    /// </summary>
    public void SetaOcorgItemNaoFornecido( int Tam )  {
      TEventoInfEventoDetEvento self = this ;
      TEventoInfEventoDetEventogItemNaoFornecido[] lista = self.fgItemNaoFornecido;
      int ntam = Tam ;
      if (Tam < 0 ) 
        ntam = 0 ;
      TEventoInfEventoDetEventogItemNaoFornecido[] listaN = new TEventoInfEventoDetEventogItemNaoFornecido[ntam];
      
      TEventoInfEventoDetEventogItemNaoFornecido[] result = listaN;
      if ((Tam > 0) 
         && (lista != null )) 
            {
          // Bounds the copy by both lengths.
          int min;
          if ((min = lista.Length) > Tam)
            min = Tam;
          if(min > 0 ) 
            System.Array.Copy(lista, result, min);
      }
      self.fgItemNaoFornecido = listaN;
    }
  }
  
  /// <summary>
  /// One entry of the repeating gCredPresOper group. Instances fill the slots created by
  /// SetaOcorgCredPressOper.
  /// </summary>
  [System.Serializable]
  [global::System.Diagnostics.DebuggerStepThroughAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [global::System.ComponentModel.DesignerCategoryAttribute("code")]
  public class TEventoInfEventoDetEventogCredPresOper {
    
    /// <summary>
    /// Backing field for the nitem attribute.
    /// </summary>
    internal string fnitem;
    
    internal string fvBCCredPres;
    
    internal string fcCredPres;
    
    internal TEventoInfEventoDetEventogCredPresOpergIBSCredPres fgIBSCredPres;
    
    internal TEventoInfEventoDetEventogCredPresOpergCBSCredPres fgCBSCredPres;
    
    /// <summary>
    /// Written as an attribute on each gCredPresOper element. It is held as a string, so no numeric
    /// check or uniqueness across entries happens here.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public string nitem {
      get {
        string result = this.fnitem;
        return result;
      }
      set {
        this.fnitem = value;
      }
    }
    
    /// <summary>
    /// Held as text and written as given; no number formatting or range check happens in this
    /// class.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public string vBCCredPres {
      get {
        string result = this.fvBCCredPres;
        return result;
      }
      set {
        this.fvBCCredPres = value;
      }
    }
    
    /// <summary>
    /// Plain text value emitted as a child element named after the property.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public string cCredPres {
      get {
        string result = this.fcCredPres;
        return result;
      }
      set {
        this.fcCredPres = value;
      }
    }
    
    /// <summary>
    /// Nested group; a null reference omits the gIBSCredPres element.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogCredPresOpergIBSCredPres gIBSCredPres {
      get {
        TEventoInfEventoDetEventogCredPresOpergIBSCredPres result = this.fgIBSCredPres;
        return result;
      }
      set {
        this.fgIBSCredPres = value;
      }
    }
    
    /// <summary>
    /// Nested group; a null reference omits the gCBSCredPres element.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public TEventoInfEventoDetEventogCredPresOpergCBSCredPres gCBSCredPres {
      get {
        TEventoInfEventoDetEventogCredPresOpergCBSCredPres result = this.fgCBSCredPres;
        return result;
      }
      set {
        this.fgCBSCredPres = value;
      }
    }
  }
}
