using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type HWND.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class HWNDAttribute : Attribute
    {
        public HWNDAttribute()
        {
        }
    }
}
