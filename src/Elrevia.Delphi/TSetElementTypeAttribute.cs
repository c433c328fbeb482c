using System;

namespace Elrevia.Delphi
{
    /// <summary>Names the element type of a Delphi set type.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TSetElementTypeAttribute : Attribute
    {
        public readonly Type ElementType;

        public TSetElementTypeAttribute(Type AElementType)
        {
            ElementType = AElementType;
        }
    }
}
