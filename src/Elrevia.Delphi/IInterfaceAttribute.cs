using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type IInterface.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class IInterfaceAttribute : Attribute
    {
        public IInterfaceAttribute()
        {
        }
    }
}
