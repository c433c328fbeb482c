using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type HRESULT.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class HRESULTAttribute : Attribute
    {
        public HRESULTAttribute()
        {
        }
    }
}
