using System;

namespace Elrevia.Delphi
{
    /// <summary>Names the Delphi alias type (for example a class reference type) a value is declared with.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TAliasTypeAttribute : Attribute
    {
        public readonly Type AliasType;

        public TAliasTypeAttribute(Type AAliasType)
        {
            AliasType = AAliasType;
        }
    }
}
