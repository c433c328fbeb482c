using Elrevia.Delphi;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RvCmHuff unit: the Huffman stream compression that a project stream may name (TStreamHelper.CompressMethod). Projects here are written with method 0 (none), so the unit holds only its callback type (IOFuncType, Structs.cs).
    /// </summary>
    [TUnitName("Taldara.Rave.RvCmHuff")]
    public sealed class RvCmHuff
    {
    }
}
