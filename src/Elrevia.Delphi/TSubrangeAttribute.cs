using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a type as a Delphi subrange type.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TSubrangeAttribute : Attribute
    {
        public TSubrangeAttribute()
        {
        }
    }
}
