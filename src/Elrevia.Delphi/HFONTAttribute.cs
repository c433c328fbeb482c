using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type HFONT.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class HFONTAttribute : Attribute
    {
        public HFONTAttribute()
        {
        }
    }
}
