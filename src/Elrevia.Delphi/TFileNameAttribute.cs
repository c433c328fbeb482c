using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type TFileName.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TFileNameAttribute : Attribute
    {
        public TFileNameAttribute()
        {
        }
    }
}
