using System;
using Elrevia.Delphi;
using RpBars = Taldara.Rave.Units.RpBars;

namespace Taldara.Rave
{
    /// <summary>Interleaved 2 of 5: digits in pairs, the first drawn in the bars and the second in the spaces; an odd count gets a leading 0; the check digit weighs digits 3,1 from the right.</summary>
    [TUnitName("Taldara.Rave.RpBars")]
    public class TRPBars2of5 : TRPBarsBase
    {
        public TRPBars2of5(TBaseReport BaseRpt) : base(BaseRpt)
        {
            Modulas = 10;
        }

        protected internal string Digits()
        {
            string S = "";
            foreach (char Ch in Text)
                if (Ch >= '0' && Ch <= '9')
                    S += Ch;
            return S;
        }

        protected internal override string GetChecksum()
        {
            return RpBars.UPCCheckDigit(Digits()).ToString();
        }

        protected internal string GetOutputStr()
        {
            string S = Digits();
            if (UseChecksum)
                S += GetChecksum();
            if (S.Length % 2 == 1)
                S = "0" + S;
            return S;
        }

        public override bool IsValidChar(char Ch)
        {
            return Ch >= '0' && Ch <= '9';
        }

        /// <summary>The ten elements of a digit pair: bar of the first digit, space of the second, alternately.</summary>
        protected internal string PairMask(char D1, char D2)
        {
            string B = RpBars.I2of5Bars[D1 - '0'];
            string S = RpBars.I2of5Bars[D2 - '0'];
            string Result = "";
            for (int I = 0; I < 5; I++)
                Result += B[I].ToString() + S[I];
            return Result;
        }

        protected internal override void PrintBars()
        {
            string S = GetOutputStr();
            PrintBarPattern(RpBars.I2of5Start, RpBars.BarFirstYes, RpBars.AddSpaceNo);
            for (int I = 0; I + 1 < S.Length; I += 2)
                PrintBarPattern(PairMask(S[I], S[I + 1]), RpBars.BarFirstYes, RpBars.AddSpaceNo);
            PrintBarPattern(RpBars.I2of5Stop, RpBars.BarFirstYes, RpBars.AddSpaceNo);
        }
    }
}
