using System;
using Elrevia.Delphi;
using RpBars = Taldara.Rave.Units.RpBars;

namespace Taldara.Rave
{
    /// <summary>PostNet: a full frame bar at each end, five bars a digit (two full, three half height) and a check digit bringing the digit sum to a multiple of ten.</summary>
    [TUnitName("Taldara.Rave.RpBars")]
    public class TRPBarsPostNet : TRPBarsBase
    {
        public TRPBarsPostNet(TBaseReport BaseRpt) : base(BaseRpt)
        {
            Modulas = 10;
            BarWidth = 0.02;
            BarHeight = 0.125;
            PrintReadable = false;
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
            int Sum = 0;
            foreach (char Ch in Digits())
                Sum += Ch - '0';
            return ((Modulas - Sum % Modulas) % Modulas).ToString();
        }

        public override bool IsValidChar(char Ch)
        {
            return (Ch >= '0' && Ch <= '9') || Ch == '-';
        }

        /// <summary>Every bar is one bar width followed by a gap of 1.25 bar widths; '0' bars are 40% high, sitting on the baseline.</summary>
        protected internal override void ModifyBar(char BarCh, ref double Width, ref double Height, ref double Top)
        {
            Width = BarWidth;
            if (BarCh == '0')
            {
                Top += Height * 0.6;
                Height = Height * 0.4;
            }
        }

        protected internal override void PrintBars()
        {
            string S = "1";
            foreach (char Ch in Digits() + GetChecksum())
                S += RpBars.PostNetBars[Ch - '0'];
            S += "1";
            foreach (char B in S)
            {
                PrintBarPattern(B.ToString(), RpBars.BarFirstYes, RpBars.AddSpaceNo);
                CurrX += BarWidth * 1.25;
            }
        }
    }
}
