using System;
using Elrevia.Delphi;
using RpBars = Taldara.Rave.Units.RpBars;

namespace Taldara.Rave
{
    /// <summary>UPC-A: 11 digits and a check digit, six odd-parity digits left and six right-hand digits between the guards; a pattern element is one module (1 = bar).</summary>
    [TUnitName("Taldara.Rave.RpBars")]
    public class TRPBarsUPC : TRPBarsBase
    {
        protected internal int FDigits = 11;

        public TRPBarsUPC(TBaseReport BaseRpt) : base(BaseRpt)
        {
            Modulas = 10;
            UseChecksum = true;
        }

        /// <summary>The data digits, cut or zero-padded on the left to the symbology's count.</summary>
        protected internal string Digits()
        {
            string S = "";
            foreach (char Ch in Text)
                if (Ch >= '0' && Ch <= '9')
                    S += Ch;
            if (S.Length > FDigits)
                S = S.Substring(0, FDigits);
            return S.PadLeft(FDigits, '0');
        }

        protected internal override string GetChecksum()
        {
            return RpBars.UPCCheckDigit(Digits()).ToString();
        }

        protected internal override string GetBarcodeText()
        {
            return Digits() + GetChecksum();
        }

        public override bool IsValidChar(char Ch)
        {
            return Ch >= '0' && Ch <= '9';
        }

        /// <summary>Each module is one bar width: a run of '1's is drawn as bars, '0's as space.</summary>
        protected internal override void ModifyBar(char BarCh, ref double Width, ref double Height, ref double Top)
        {
            Width = BarWidth;
        }

        /// <summary>Draws a module string: a '1' module is bar, a '0' module space.</summary>
        protected internal void PrintModules(string Modules)
        {
            foreach (char M in Modules)
            {
                if (M == '1')
                    PrintBarPattern("1", RpBars.BarFirstYes, RpBars.AddSpaceNo);
                else
                    CurrX += BarWidth;
            }
        }

        /// <summary>The six left-hand digits' modules.</summary>
        protected internal virtual string LeftModules(string Code)
        {
            string S = "";
            for (int I = 0; I < 6; I++)
                S += RpBars.UPCLeftOdd[Code[I] - '0'];
            return S;
        }

        protected internal override void PrintBars()
        {
            string Code = GetBarcodeText();
            string Right = Code.Substring(Code.Length - 6);
            string S = RpBars.UPCGuard + LeftModules(Code) + RpBars.UPCCenter;
            foreach (char D in Right)
                S += RpBars.UPCRight(D - '0');
            PrintModules(S + RpBars.UPCGuard);
        }
    }
}
