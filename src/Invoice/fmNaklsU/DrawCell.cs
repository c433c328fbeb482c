/*
 * Colours fully settled invoice rows in a data grid, clears the Move dataset before an invoice row
 * is deleted, and supplies a class-reference object that builds TfmNakls forms for an owner
 * component. Static constructors call RuntimeHelpers.RunClassConstructor on unit types in a fixed
 * order, so each unit's static setup has run before the code that depends on it, and each unit
 * runs its own Initialization last.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;


namespace fmNaklsU
{
    [TUnitName("fmNaklsU")]
    public partial class TfmNakls : TForm
    {
        /// <summary>
        /// A row counts as settled when NSum equals PayedSum plus RetSum; for example, a sum of 100
        /// with 70 paid and 30 returned gives 100 == 70 + 30. A settled row that is not selected is
        /// painted grey with white text. In every other case, including a selected settled row,
        /// this handler draws nothing.
        /// </summary>
        public void DBGrid1DrawColumnCell(object Sender, TRect Rect, int DataCol, TColumn Column, TGridDrawState State)
        {
             if ((NAKLSNSum.Value == NAKLSNPayedSum.Value + NAKLSNRetSum.Value) & (State & TGridDrawState.gdSelected) == 0)
              {
                TCanvas Canvas = DBGrid1.Canvas;
                Canvas.Brush.Color = (TColor)0x808080;
                // The whole cell rectangle is filled before any text is written, so nothing from
                // the earlier painting shows under the new text.
                Canvas.FillRect(Rect);
                Canvas.Font.Color = (TColor)0xffffff;
                if (Column.Field.DataType == TFieldType.ftString)
                 {
                  // String fields are left-aligned, 2 pixels in from the left edge and 2 pixels
                  // down from the top.
                  Canvas.TextOut(Rect.Left + 2, Rect.Top + 2, Column.Field.Text);
                 }
                else
                 {
                  // Other fields are right-aligned with a 2 pixel margin: with Rect.Right 200 and
                  // a text width of 40, drawing starts at x = 158.
                  Canvas.TextOut(Rect.Right - Canvas.TextWidth(Column.Field.Text) - 2, Rect.Top + 2, Column.Field.Text);
                 }
               }
        }

        /// <summary>
        /// Deletes records from Move until it reaches Eof. The loop only ends if each Delete call
        /// leaves the cursor on a following record or at Eof. If Move is already at Eof, nothing is
        /// deleted.
        /// </summary>
        public void NAKLSBeforeDelete(TDataSet DataSet)
        {
            while (!Move.Eof)
             {
              Move.Delete();
             }
        }

        static TfmNakls()
        {
            // Runs the fmNaklsU unit's static constructor, so its dependent units are set up
            // before the form type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(fmNaklsU.Units.fmNaklsU).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTfmNakls : Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            /// <summary>
            /// Records TfmNakls as the type this class reference builds and links it to its parent
            /// class reference.
            /// </summary>
            public MetaTfmNakls()
            {
                base.FInstanceTypeHandle = typeof(TfmNakls).TypeHandle;
                base.FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }

            /// <summary>
            /// Set once by the static constructor to the single MetaTfmNakls instance.
            /// </summary>
            internal static Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 e;

            static MetaTfmNakls()
            {
                e = new TfmNakls.MetaTfmNakls();
                // The instance is stored in e before the TfmNakls static setup runs.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfmNakls).TypeHandle);
            }

            /// <summary>
            /// Each call creates a new TfmNakls owned by AOwner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object result = (object)new TfmNakls(AOwner);
                return result;
            }

            /// <summary>
            /// Passes Dummy and i straight to the matching TfmNakls constructor; they default to 0
            /// and Default when omitted.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)0)]
int Dummy, [DefaultParameterValue(__n42ae3995bb5a27f8201ec102.Default), In]
__n42ae3995bb5a27f8201ec102 i)
            {
                object result = (object)new TfmNakls(AOwner, Dummy, i);
                return result;
            }

        }

    }
}
namespace Elrevia.Vcl.Units
{
    internal sealed class Windows
    {
        internal static void Initialization()
        {

        }

        /// <summary>
        /// Runs the System and Types static setup before the empty Initialization.
        /// </summary>
        static Windows()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
            Elrevia.Vcl.Units.Windows.Initialization();
        }

    }

}
namespace fmNaklsU.Units
{
    public sealed class fmNaklsU
    {
    
        public static void Initialization()
        {
        }
    
        /// <summary>
        /// Form reference held by the unit; nothing shown here assigns it.
        /// </summary>
        public static TfmNakls fmNakls;

        /// <summary>
        /// Runs each listed unit's static constructor in order, then this unit's Initialization.
        /// </summary>
        static fmNaklsU()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBTables).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBGrids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
            Initialization();
        }

    }

}
