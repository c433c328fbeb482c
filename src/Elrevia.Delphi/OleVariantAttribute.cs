using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type OleVariant.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class OleVariantAttribute : Attribute
    {
        public OleVariantAttribute()
        {
        }
    }
}
