using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type HRGN.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class HRGNAttribute : Attribute
    {
        public HRGNAttribute()
        {
        }
    }
}
