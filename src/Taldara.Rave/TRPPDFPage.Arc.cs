using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TRPPDFPage
    {
        /// <summary>
        /// Writes the arc of radius AR around (ACX, ACY) (inches) counter-clockwise from
        /// AStartTheta to AEndTheta (degrees) as up to four Bezier pieces made by SmallArc.
        /// </summary>
        protected internal void RadiusArc(double ACX, double ACY, double AR, double AStartTheta, double AEndTheta)
        {
            double Sweep = AEndTheta - AStartTheta;
            if (Sweep <= 0)
                Sweep += 360;
            int Pieces = Math.Max(1, (int)Math.Ceiling(Sweep / 90.0));
            double Piece = Sweep / Pieces;
            for (int I = 1; I <= Pieces; I++)
                SmallArc(ACX, ACY, AR, AStartTheta + Piece * (I - 0.5), Piece / 2, 1, I);
            TSmallArcRecord[] Data = RvRenderPDF.SmallArcData;
            RvRenderPDF.PrintLnF("%.4f %.4f m", new object[] { InchesToUnitsX(Data[0].X1), InchesToUnitsY(Data[0].Y1) });
            for (int I = 0; I < Pieces; I++)
                RvRenderPDF.PrintLnF("%.4f %.4f %.4f %.4f %.4f %.4f c", new object[] {
                    InchesToUnitsX(Data[I].X2), InchesToUnitsY(Data[I].Y2), InchesToUnitsX(Data[I].X3), InchesToUnitsY(Data[I].Y3),
                    InchesToUnitsX(Data[I].X4), InchesToUnitsY(Data[I].Y4) });
        }
    }
}
