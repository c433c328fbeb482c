using System;
using Elrevia.Delphi;
using RpBars = Taldara.Rave.Units.RpBars;

namespace Taldara.Rave
{
    /// <summary>EAN-13: 12 digits and a check digit; the first digit is not drawn but picks the parity of the six left-hand digits.</summary>
    [TUnitName("Taldara.Rave.RpBars")]
    public class TRPBarsEAN : TRPBarsUPC
    {
        public TRPBarsEAN(TBaseReport BaseRpt) : base(BaseRpt)
        {
            FDigits = 12;
        }

        protected internal override string LeftModules(string Code)
        {
            string Parity = RpBars.EANParity[Code[0] - '0'];
            string S = "";
            for (int I = 0; I < 6; I++)
            {
                int D = Code[I + 1] - '0';
                S += Parity[I] == 'O' ? RpBars.UPCLeftOdd[D] : RpBars.UPCLeftEven(D);
            }
            return S;
        }
    }
}
