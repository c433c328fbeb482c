using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type Extended.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class ExtendedAttribute : Attribute
    {
        public ExtendedAttribute()
        {
        }
    }
}
