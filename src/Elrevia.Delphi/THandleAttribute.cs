using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type THandle.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class THandleAttribute : Attribute
    {
        public THandleAttribute()
        {
        }
    }
}
