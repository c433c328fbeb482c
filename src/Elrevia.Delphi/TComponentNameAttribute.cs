using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type TComponentName.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TComponentNameAttribute : Attribute
    {
        public TComponentNameAttribute()
        {
        }
    }
}
