/*
 * The drawing layout of a grid, held as one TGridAxisDrawInfo per axis.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Grids")]
    public struct TGridDrawInfo {
        public TGridAxisDrawInfo Horz;
        public TGridAxisDrawInfo Vert;
    }
}
