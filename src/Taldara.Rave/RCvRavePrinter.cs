/*
 * Holds print settings in TSystemPrinter and sends rendered pages to the current printer device
 * through TRvRenderPrinter. TSystemPrinter keeps the page range, copies, margins, scaling, units
 * and status text, and its setters clamp values or keep the unit and its factor in step;
 * InitPrinter then copies the whole set onto a TBaseReport. TRvRenderPrinter reads the report
 * header from its Converter and drives the shared device object returned by RpDevice.RPDev():
 * DocBegin sets it up and opens the document, PageBegin prepares each page, and DocEnd closes the
 * document. Each class nests a class-info type whose static constructor creates one instance of it
 * and forces the related static constructors to run.
 */
namespace Taldara.Rave
{
   using System;
   using System.ComponentModel;
   using System.Runtime;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
#pragma warning disable 109
   using Elrevia.Vcl ;

   using Elrevia.Delphi ;
   using Elrevia.Vcl.Units ;
   using Taldara.Rave.Units;
#pragma warning restore 109


   [TUnitName("Taldara.Rave.RpSystem")]
   public partial class TSystemPrinter: MarshalByRefObject, IDisposable, Elrevia.Vcl.__n529e580687b6b2426e710764
   {
      static TSystemPrinter()
      {
         // Forces the static constructor of the RpSystem unit class to run before any
         // TSystemPrinter member is used, so whatever that unit sets up already exists.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpSystem).TypeHandle);
      }
      
      /// <summary>
      /// Class-info object for TSystemPrinter, used by the static class methods further down and
      /// able to create new instances through its factory method.
      /// </summary>
      [CLSCompliant(false), ComVisible(false)]
      public class fd: Elrevia.Delphi.__na21253d601aa31a4612b438b
      {
         static fd()
         {
            // Creates the single class-info instance before TSystemPrinter's own static
            // constructor is triggered, so it exists by the time that class starts up.
            vc = new fd();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSystemPrinter).TypeHandle);
         }
         
         public fd()
         {
            // Records which runtime type this class-info object describes.
            FInstanceTypeHandle = typeof(TSystemPrinter).TypeHandle;
         }
         
         public virtual System.Object __n44d8890f883820620ec58307()
         {
            // Factory that builds a TSystemPrinter through its parameterless constructor, so every
            // instance made this way starts with the defaults set there.
            return new TSystemPrinter();
         }
         
      }
      
      protected internal void  SetStatusText(TStrings Value)
      {
         // Copies the lines of Value into the list this object created and owns, rather than
         // storing the caller's reference, so the caller keeps ownership of Value.
         FStatusText.Assign(Value);
      }
      
      protected internal void  SetTabShade(int Value)
      {
         // Clamps the shade to 0 through 100: 150 is stored as 100, -5 as 0 and 40 as 40.
         if (Value >= 100)
         {
            FTabShade = 100;
         }
         else
         if (Value <= 0)
         {
            FTabShade = 0;
         }
         else
         {
            FTabShade = Value;
         }
      }
      
      protected internal void  SetUnits(TPrintUnits Value)
      {
         // The unit is stored first, and the switch then sets the matching factor per inch. unUser
         // has no case, so choosing it keeps whatever factor was there before.
         FUnits = Value;
         switch (FUnits)
         {
            case TPrintUnits.unInch: 
               FUnitsFactor = 1;
               break;
            
            case TPrintUnits.unMM: 
               FUnitsFactor = 25.4;
               break;
            
            case TPrintUnits.unCM: 
               FUnitsFactor = 2.54;
               break;
            
            case TPrintUnits.unPoint: 
               FUnitsFactor = 72;
               break;
            
         }
      }
      
      protected internal void  SetUnitsFactor(double Value)
      {
         // Reference table of the known factors, in the same order as the unit cases in SetUnits.
         double[] b = new double[4];
         // A factor of zero or below is ignored completely, so neither the factor nor the unit
         // changes.
         if (Value > 0)
         {
            FUnitsFactor = Value;
            b[0] = 1.0;
            b[1] = 25.4;
            b[2] = 2.54;
            b[3] = 72.0;
            // Exact floating-point comparison: 25.4 maps to unMM, while a nearby value such as
            // 25.40001 falls through to unUser and keeps that custom factor.
            if (FUnitsFactor == b[0])
            {
               FUnits = TPrintUnits.unInch;
            }
            else
            if (FUnitsFactor == b[1])
            {
               FUnits = TPrintUnits.unMM;
            }
            else
            if (FUnitsFactor == b[2])
            {
               FUnits = TPrintUnits.unCM;
            }
            else
            if (FUnitsFactor == b[3])
            {
               FUnits = TPrintUnits.unPoint;
            }
            else
            {
               FUnits = TPrintUnits.unUser;
            }
         }
      }
      
      public TSystemPrinter() : base()
      {
         // Runs the shared persistent-object setup before the fields get their defaults.
         TPersistentHelper.Create(this);
         
         FCopies = 1;
         FFirstPage = 1;
         // Defaults to pages 1 through 9999, which covers the whole document unless a caller
         // narrows the range.
         FLastPage = 9999;
         FLineHeightMethod = TLineHeightMethod.lhmFont;
         FLinesPerInch = 6;
         FMarginBottom = 0.0;
         FMarginLeft = 0.0;
         FMarginRight = 0.0;
         FMarginTop = 0.0;
         FOrientation = TOrientation.poPortrait;
         FScaleX = 100.0;
         FScaleY = 100.0;
         FStatusFormat = RpDefine.Trans("Printing page %p");
         FStatusText = new TStringList();
         FTabShade = 0;
         FTextBKMode = TBKMode.bkTransparent;
         FTitle = RpDefine.Trans("Rave Report");
         FUnits = TPrintUnits.unInch;
         // The factor of 1.0 matches the unInch unit set just above, so unit and factor agree from
         // the start.
         FUnitsFactor = 1.0;
         FCollate = false;
         FDuplex = TDuplex.dupSimplex;
      }
      
      public virtual void  Dispose()
      {
         // The Disposed_ flag makes a second Dispose call do nothing, so the status list is
         // released only once.
         if (!Disposed_)
         {
            // FreeAndNil takes an object by reference, so the field goes through a local of that
            // type and is read back afterwards to hold whatever the call leaves in the reference.
            object __Self = FStatusText;
            SysUtils.FreeAndNil(ref __Self);
            FStatusText = (TStrings) __Self;
            Disposed_ = true;
         }
      }
      
      /// <summary>
      /// Copies every setting onto BaseReport; call it before the report starts producing output so
      /// the report uses these values. BaseReport must not be null.
      /// </summary>
      public void  InitPrinter(TBaseReport BaseReport)
      {
         BaseReport.Copies = FCopies;
         BaseReport.FirstPage = FFirstPage;
         BaseReport.LastPage = FLastPage;
         BaseReport.LineHeightMethod = FLineHeightMethod;
         BaseReport.LinesPerInch = FLinesPerInch;
         BaseReport.MarginBottom = FMarginBottom;
         BaseReport.MarginLeft = FMarginLeft;
         BaseReport.MarginRight = FMarginRight;
         BaseReport.MarginTop = FMarginTop;
         BaseReport.Orientation = FOrientation;
         BaseReport.ScaleX = FScaleX;
         BaseReport.ScaleY = FScaleY;
         BaseReport.StatusFormat = FStatusFormat;
         BaseReport.StatusText = FStatusText;
         BaseReport.TabShade = FTabShade;
         BaseReport.TextBKMode = FTextBKMode;
         BaseReport.Title = FTitle;
         BaseReport.Units = FUnits;
         // The factor is passed on only for unUser. For the fixed units, setting Units just above
         // is enough, since SetUnits shows that a fixed unit implies its factor.
         if (FUnits == TPrintUnits.unUser)
         {
            BaseReport.UnitsFactor = FUnitsFactor;
         }
         // Collate and duplex are applied when there is no device, or when the device does not
         // report an invalid printer. RPDev() is checked for null first, so InvalidPrinter is
         // never called on a missing device.
         if ((RpDevice.RPDev() == null) || !RpDevice.RPDev().InvalidPrinter())
         {
            BaseReport.Collate = FCollate;
            BaseReport.Duplex = FDuplex;
         }
      }
      
      /// <summary>
      /// Designer-visible settings; the DefaultValue attributes mirror the values assigned in the
      /// constructor.
      /// </summary>
      [BrowsableAttribute(true), DefaultValue(1)]
      public int Copies
      {
         get
         {
            return (int) FCopies;
         }
         
         set
         {
            FCopies = value;
         }
         
      }
      
      [BrowsableAttribute(true), DefaultValue(((short) 0))]
      public bool Collate
      {
         get
         {
            return (bool) FCollate;
         }
         
         set
         {
            FCollate = value;
         }
         
      }
      
      [BrowsableAttribute(true), DefaultValue(((short) TDuplex.dupSimplex))]
      public TDuplex Duplex
      {
         get
         {
            return (TDuplex) FDuplex;
         }
         
         set
         {
            FDuplex = value;
         }
         
      }
      
      [BrowsableAttribute(true), DefaultValue(1)]
      public int FirstPage
      {
         get
         {
            return (int) FFirstPage;
         }
         
         set
         {
            FFirstPage = value;
         }
         
      }
      
      [BrowsableAttribute(true), DefaultValue(9999)]
      public int LastPage
      {
         get
         {
            return (int) FLastPage;
         }
         
         set
         {
            FLastPage = value;
         }
         
      }
      
      [BrowsableAttribute(true), DefaultValue(((short) TLineHeightMethod.lhmFont))]
      public TLineHeightMethod LineHeightMethod
      {
         get
         {
            return (TLineHeightMethod) FLineHeightMethod;
         }
         
         set
         {
            FLineHeightMethod = value;
         }
         
      }
      
      [BrowsableAttribute(true), DefaultValue(6)]
      public int LinesPerInch
      {
         get
         {
            return (int) FLinesPerInch;
         }
         
         set
         {
            FLinesPerInch = value;
         }
         
      }
      
      [BrowsableAttribute(true)]
      public double MarginBottom
      {
         get
         {
            return (double) FMarginBottom;
         }
         
         set
         {
            FMarginBottom = value;
         }
         
      }

      [BrowsableAttribute(true)]
      public double MarginLeft
      {
         get
         {
            return (double) FMarginLeft;
         }
         
         set
         {
            FMarginLeft = value;
         }
         
      }

      [BrowsableAttribute(true)]
      public double MarginRight
      {
         get
         {
            return (double) FMarginRight;
         }
         
         set
         {
            FMarginRight = value;
         }
         
      }

      [BrowsableAttribute(true)]
      public double MarginTop
      {
         get
         {
            return (double) FMarginTop;
         }
         
         set
         {
            FMarginTop = value;
         }
         
      }

      [BrowsableAttribute(true), DefaultValue(((short) TOrientation.poPortrait))]
      public TOrientation Orientation
      {
         get
         {
            return (TOrientation) FOrientation;
         }
         
         set
         {
            FOrientation = value;
         }
         
      }

      [BrowsableAttribute(true)]
      public double ScaleX
      {
         get
         {
            return (double) FScaleX;
         }
         
         set
         {
            FScaleX = value;
         }
         
      }

      [BrowsableAttribute(true)]
      public double ScaleY
      {
         get
         {
            return (double) FScaleY;
         }
         
         set
         {
            FScaleY = value;
         }
         
      }

      [BrowsableAttribute(true)]
      public string StatusFormat
      {
         get
         {
            return (string) FStatusFormat;
         }
         
         set
         {
            FStatusFormat = value;
         }
         
      }

      [BrowsableAttribute(true)]
      public TStrings StatusText
      {
         get
         {
            return (TStrings) FStatusText;
         }
         
         set
         {
            // Goes through SetStatusText, so assigning a list copies its lines into the owned list
            // instead of replacing it.
            SetStatusText(value);
         }
         
      }

      [BrowsableAttribute(true), DefaultValue(0)]
      public int TabShade
      {
         get
         {
            return (int) FTabShade;
         }
         
         set
         {
            // Routed through SetTabShade so the stored value always stays between 0 and 100.
            SetTabShade(value);
         }
         
      }

      [BrowsableAttribute(true), DefaultValue(((short) TBKMode.bkTransparent))]
      public TBKMode TextBKMode
      {
         get
         {
            return (TBKMode) FTextBKMode;
         }
         
         set
         {
            FTextBKMode = value;
         }
         
      }

      [BrowsableAttribute(true)]
      public string Title
      {
         get
         {
            return (string) FTitle;
         }
         
         set
         {
            FTitle = value;
         }
         
      }

      [BrowsableAttribute(true), DefaultValue(((short) TPrintUnits.unInch))]
      public TPrintUnits Units
      {
         get
         {
            return (TPrintUnits) FUnits;
         }
         
         set
         {
            // Routed through SetUnits so the unit factor is updated along with the unit.
            SetUnits(value);
         }
         
      }

      [BrowsableAttribute(true)]
      public double UnitsFactor
      {
         get
         {
            return (double) FUnitsFactor;
         }
         
         set
         {
            // Routed through SetUnitsFactor, which also infers the matching unit or falls back to
            // unUser, and ignores values of zero or below.
            SetUnitsFactor(value);
         }
         
      }

      /// <summary>
      /// The persistence members below hand their work to TPersistentHelper; each explicit
      /// interface method forwards to the matching virtual method, so an override in a subclass is
      /// also what interface callers reach.
      /// </summary>
      protected internal virtual void  AssignTo(System.MarshalByRefObject Dest)
      {
         TPersistentHelper.AssignTo(this, Dest);
      }
      
      void Elrevia.Vcl.__n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest)
      {
         AssignTo(Dest);
      }
      
      protected internal virtual void  DefineProperties(TFiler Filer)
      {
         TPersistentHelper.DefineProperties(this, Filer);
      }
      
      void Elrevia.Vcl.__n529e580687b6b2426e710764.DefineProperties(TFiler Filer)
      {
         DefineProperties(Filer);
      }
      
      protected internal virtual MarshalByRefObject GetOwner()
      {
         return TPersistentHelper.GetOwner(this);
      }
      
      MarshalByRefObject Elrevia.Vcl.__n529e580687b6b2426e710764.GetOwner()
      {
         return GetOwner();
      }
      
      public virtual void  Assign(MarshalByRefObject Source)
      {
         TPersistentHelper.Assign(this, Source);
      }
      
      public virtual string GetNamePath()
      {
         return TPersistentHelper.GetNamePath(this);
      }
      
      public virtual IDesignerNotify GetRootDesigner()
      {
         return TPersistentHelper.GetRootDesigner(this);
      }
      
      public void  Free()
      {
         TObjectHelper.Free(this);
      }

      [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
      public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
      {
         return TObjectHelper.ClassType(this);
      }
      
      /// <summary>
      /// The static class-level queries take the class-info object as Self and pass it on to
      /// TObjectHelper.
      /// </summary>
      [TMethod(0x4)]
      public static string ClassName(fd Self)
      {
         return TObjectHelper.ClassName(Self);
      }
      
      [TMethod(0x4)]
      public static bool ClassNameIs(fd Self, [In] string Name)
      {
         return TObjectHelper.ClassNameIs(Self, Name);
      }
      
      [TMethod(0x4)]
      [return: TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
      public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(fd Self)
      {
         return TObjectHelper.ClassParent(Self);
      }
      
      [TMethod(0x4)]
      public static Type ClassInfo(fd Self)
      {
         return TObjectHelper.ClassInfo(Self);
      }
      
      [TMethod(0x4)]
      public static bool InheritsFrom(fd Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
      {
         return TObjectHelper.InheritsFrom(Self, AClass);
      }
      
      [TMethod(0x4)]
      public static System.Reflection.MemberInfo MethodAddress(fd Self, [In] string AName)
      {
         return TObjectHelper.MethodAddress(Self, AName);
      }
      
      [TMethod(0x4)]
      public static string MethodName(fd Self, System.Reflection.MemberInfo ACode)
      {
         return TObjectHelper.MethodName(Self, ACode);
      }
      
      public System.Object FieldAddress([In] string AName)
      {
         return TObjectHelper.FieldAddress(this, AName);
      }

      public void  Dispatch(ref System.Object Message)
      {
         TObjectHelper.Dispatch(this, ref Message);
      }
      
   }
   
   // System printer
   [TUnitName("Taldara.Rave.RpRenderPrinter")]
   public partial class TRvRenderPrinter: TRvRenderCanvas
   {
      static TRvRenderPrinter()
      {
         // Forces the RpRenderPrinter unit's static constructor to run before this class is used.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderPrinter).TypeHandle);
      }
      
      [CLSCompliant(false), ComVisible(false)]
      public class ff: TRvRenderCanvas.RenderCanvasClassInfo
      {
         public static ff ve;

         static ff()
         {
            // Creates the single class-info instance, then triggers TRvRenderPrinter's static
            // constructor.
            ve = new ff();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRvRenderPrinter).TypeHandle);
         }
         
         public ff()
         {
            FInstanceTypeHandle = typeof(TRvRenderPrinter).TypeHandle;
            // Links this class info to the render-canvas class info as its parent, so class-parent
            // and inheritance queries on it can go up to TRvRenderCanvas.
            FClassParent = TRvRenderCanvas.RenderCanvasClassInfo.Instance;
         }

         public override System.Object __n44d8890f883820620ec58307(Component AOwner)
         {
            // Factory that builds a printer renderer owned by AOwner.
            return new TRvRenderPrinter(AOwner);
         }

      }
      
      protected internal override TCanvas GetCanvas()
      {
         // Drawing goes straight onto the device's canvas, which RPDev() supplies every time it is
         // asked, so nothing is cached here.
         return RpDevice.RPDev().Canvas;
      }
      
      protected internal override void  DocBegin()
      {
         // Title, orientation, paper size and copy settings have to be on the device before
         // BeginDocSelect opens the document below.
         RpDevice.RPDev().Title = Converter.Title;
         RpDevice.RPDev().Orientation = Converter.ReportHeader.Orientation;
         // A DMPaperSize other than 256 is sent as the size code with zero width and length. For
         // 256, a zero code is sent together with the explicit width and length from the header.
         if (Converter.ReportHeader.DMPaperSize != 256)
         {
            RpDevice.RPDev().SetPaperSize(Converter.ReportHeader.DMPaperSize, 0, 0);
         }
         else
         {
            RpDevice.RPDev().SetPaperSize(0, Converter.ReportHeader.DMPaperWidth, Converter.ReportHeader.DMPaperLength);
         }
         // When IgnoreFileSettings is true, copies, collate and duplex come from this component's
         // own properties; otherwise they come from the report header.
         if (IgnoreFileSettings)
         {
            RpDevice.RPDev().Copies = Copies;
            RpDevice.RPDev().Collate = Collate;
            RpDevice.RPDev().Duplex = Duplex;
         }
         else
         {
            RpDevice.RPDev().Copies = Converter.ReportHeader.Copies;
            RpDevice.RPDev().Collate = Converter.ReportHeader.Collate;
            RpDevice.RPDev().Duplex = Converter.ReportHeader.Duplex;
         }
         // The output file name is set before the document opens, so it is in place when
         // BeginDocSelect runs.
         RpDevice.RPDev().OutputFile = OutputFileName;
         RpDevice.RPDev().BeginDocSelect();
      }
      
      protected internal override void  DocEnd()
      {
         RpDevice.RPDev().EndDoc();
      }
      
      protected internal override void  PageBegin()
      {
         // Orientation is set again on each page, taken from the report header.
         RpDevice.RPDev().Orientation = Converter.ReportHeader.Orientation;
         // With IgnoreNDRBin set, every page goes back to the device's setup bin; otherwise the
         // header's bin is written into the device mode's default source. SelectBin keeps that
         // header value up to date.
         if (RpDevice.RPDev().IgnoreNDRBin)
         {
            RpDevice.RPDev().Bin = RpDevice.RPDev().SetupBin;
         }
         else
         {
            RpDevice.RPDev().DevMode.dmDefaultSource = Converter.ReportHeader.Bin;
         }
         // Starts the new page only after orientation and bin are set, so both apply to it.
         RpDevice.RPDev().NewPageSelect(true);
      }
      
      protected internal override void  PageEnd()
      {
      }
      
      protected internal int GetPages()
      {
         // A positive page count in the report header takes precedence; with no Converter, or a
         // count of 0, the value stored through the Pages setter is returned. For example, a
         // header count of 12 gives 12 even if Pages was set to 3.
         if ((Converter != null)
             && (Converter.ReportHeader.PageCount > 0))
         {
            return Converter.ReportHeader.PageCount;
         }
         else
         {
            return FPages;
         }
      }
      
      protected internal int GetMaxCopies()
      {
         return RpDevice.RPDev().MaxCopies;
      }
      
      protected internal override int GetXDPI()
      {
         return RpDevice.RPDev().XDPI;
      }
      
      protected internal override int GetYDPI()
      {
         return RpDevice.RPDev().YDPI;
      }
      
      protected internal override void  SelectBin(string ABin)
      {
         // Selects the bin by name on the device, then copies the device's resulting default
         // source into the report header so that later PageBegin calls use that bin.
         RpDevice.RPDev().SelectBin(ABin, false);
         Converter.ReportHeader.Bin = RpDevice.RPDev().DevMode.dmDefaultSource;
      }
      
      protected internal override void  SelectBin(int ABin)
      {
         // Each entry in the device's Bins list pairs a bin name with a numeric id stored as its
         // object. A null list makes this call do nothing.
         if (RpDevice.RPDev().Bins != null)
         {
            int index;
            int stop;
            index = 0;
            // An empty list gives stop = -1, so the loop is skipped; otherwise stop is raised to
            // Count, and the loop visits indexes 0 through Count - 1.
            stop = RpDevice.RPDev().Bins.Count - 1;
            if (stop >= index)
            {
               stop++;
               do
               {
                  // The loop does not stop at the first match, so every entry whose id equals ABin
                  // is selected by name in turn and the last match decides the bin.
                  if ((int) RpDevice.RPDev().Bins.get_Objects(index) == ABin)
                  {
                     SelectBin(RpDevice.RPDev().Bins.get_Strings(index));
                  }
                  index++;
               } while (index != stop);
            }
         }
      }
      
      protected internal override void  PrintData(string Value)
      {
      }
      
      protected internal override void  PrintDataStream(TStream Stream, int BufSize)
      {
      }
      
      public TRvRenderPrinter(Component AOwner) : base(AOwner)
      {
         // A new printer renderer starts inactive.
         FActive = false;
      }
      
      [BrowsableAttribute(false)]
      public int Pages
      {
         // Reads through GetPages, so the report header's count can override the value set here.
         get
         {
            return GetPages();
         }
         
         set
         {
            FPages = value;
         }
         
      }
      
      [BrowsableAttribute(false)]
      public int Copies
      {
         get
         {
            return (int) FCopies;
         }
         
         set
         {
            FCopies = value;
         }
         
      }
      
      [BrowsableAttribute(false)]
      public bool Collate
      {
         get
         {
            return (bool) FCollate;
         }
         
         set
         {
            FCollate = value;
         }
         
      }
      
      [BrowsableAttribute(false)]
      public TDuplex Duplex
      {
         get
         {
            return (TDuplex) FDuplex;
         }
         
         set
         {
            FDuplex = value;
         }
         
      }
      
      /// <summary>
      /// Chooses in DocBegin between this component's Copies, Collate and Duplex and the values
      /// stored in the report header.
      /// </summary>
      [BrowsableAttribute(false)]
      public bool IgnoreFileSettings
      {
         get
         {
            return (bool) FIgnoreFileSettings;
         }
         
         set
         {
            FIgnoreFileSettings = value;
         }
         
      }
      
      [BrowsableAttribute(false)]
      public int MaxCopies
      {
         get
         {
            return GetMaxCopies();
         }
         
      }
      
      public override int XI2D(double Pos)
      {
         // Pos is in inches. The device's left unprintable margin in pixels is turned into inches
         // before it is subtracted (the cast to double makes that division fractional), and the
         // result is scaled back to pixels. For example, Pos 1.0, Waste.Left 30 and XDPI 300 give
         // (1.0 - 0.1) * 300 = 270. The checked conversion to long throws on results outside the
         // long range.
         return (int) (int) checked((long) Math.Round((Pos - (double) RpDevice.RPDev().Waste.Left / XDPI) * XDPI));
      }
      
      public override int YI2D(double Pos)
      {
         // Same as XI2D but vertical, using the top unprintable margin and YDPI. For example, Pos
         // 2.0, Waste.Top 60 and YDPI 600 give (2.0 - 0.1) * 600 = 1140.
         return (int) (int) checked((long) Math.Round((Pos - (double) RpDevice.RPDev().Waste.Top / YDPI) * YDPI));
      }
      
      // General component properties
      [BrowsableAttribute(true), DefaultValue(((short) 0))]
      public bool Active
      {
         // Reads and writes go straight to the base class's Active property; this declaration only
         // shows it in the designer.
         get
         {
            return (bool) base.Active;
         }
         
         set
         {
            base.Active = value;
         }
         
      }

      [TFileName()][BrowsableAttribute(true)]
      public string OutputFileName
      {
         // Redeclares the base OutputFileName with the file-name attribute so that it shows in the
         // designer. DocBegin passes this value to the device before the document opens.
         [return: TFileName()]
         get
         {
            return (string) base.OutputFileName;
         }
         
         [param: TFileName()]
         set
         {
            base.OutputFileName = value;
         }
         
      }
      
   }
}
