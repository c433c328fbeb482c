using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks how a Delphi method is implemented (for example as a class static method).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TMethodImplAttribute : Attribute
    {
        public readonly TMethodImplOptions Options;

        public TMethodImplAttribute(TMethodImplOptions AOptions)
        {
            Options = AOptions;
        }
    }
}
