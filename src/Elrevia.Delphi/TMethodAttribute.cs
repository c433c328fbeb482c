using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks the Delphi method kind (class method, static method, ...) of a method.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TMethodAttribute : Attribute
    {
        public readonly object Kind;

        /// <summary>Takes the method kind in every form the code writes it: a number or one of the kind enums.</summary>
        public TMethodAttribute(object AKind)
        {
            Kind = AKind;
        }
    }
}
