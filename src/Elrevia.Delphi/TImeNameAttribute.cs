using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type TImeName.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TImeNameAttribute : Attribute
    {
        public TImeNameAttribute()
        {
        }
    }
}
