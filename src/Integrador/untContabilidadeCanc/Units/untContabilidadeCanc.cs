using Elrevia.Vcl;
using untClasseConfig;
using untClasseProcNFe;
using untClasseEnviNFe;
using untClasseProcCancNFe;
using untRotinas;
using untClasseProcEvento;
using untConsts;
using untClasseEnvEvento;
using untClasseBase;
using untClasseCancNFe;

namespace untContabilidadeCanc.Units
{
    /// <summary>
    /// Unit untContabilidadeCanc
    /// </summary>
    public sealed class untContabilidadeCanc
    {

    }
}
