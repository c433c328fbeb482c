using System;

namespace Elrevia.Delphi
{
    /// <summary>The class reference object the System unit keeps in bh.</summary>
    public class d : b
    {
        public d()
        {
        }

        public d(RuntimeTypeHandle ATypeHandle)
            : base(ATypeHandle)
        {
        }
    }
}
