using System.Media;

namespace Elrevia.Vcl.Units
{
    public static partial class IBScript
    {
    }
}
