/*
 * Three byte-sized enums with no XML names; their members take ordinals from zero in declaration
 * order.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace untConsts
{
    #region corigidos_mano_por_conta_do_bug_do_compilador
    [TUnitNameAttribute("untConsts")]	// unit name in Delphi
    public enum AmbienteEvento : byte
    {
        aeUF,
        aeSVAN,
        aeSVRS
    }

    [TUnitNameAttribute( "untConsts" )]	// unit name in Delphi
    public enum TipoContingencia : byte
    {
        /// <summary>
        /// tcOffLine is 0 and tcOffLineNFCe is 6; inserting a member shifts the ones after it.
        /// </summary>
        tcOffLine,
        tcSCAN,
        tcEPEC,
        tcFSDA,
        tcSVCAN,
        tcSVCRS,
        tcOffLineNFCe
    }
    [TUnitNameAttribute("untConsts")]	// unit name in Delphi
    public enum TipoFinalizacao : byte
    {
        tfAplicacao,
        tfForm
    }
    #endregion
}
