/*
 * Declares two value wrappers, each holding an array of _ABC records.
 */
using Elrevia.Vcl;

namespace Taldara.Rave
{
    internal struct AbcWidthBuffer
    {
        public _ABC[] lpABC;
    }
    internal struct AbcWidthRecord
    {
        public _ABC[] lpABC;
    }
}
