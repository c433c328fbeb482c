using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type HINST.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class HINSTAttribute : Attribute
    {
        public HINSTAttribute()
        {
        }
    }
}
