using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type TEditMask.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TEditMaskAttribute : Attribute
    {
        public TEditMaskAttribute()
        {
        }
    }
}
