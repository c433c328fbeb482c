using System;

namespace Elrevia.Delphi
{
    /// <summary>Names the Delphi identifier (for example the constructor CreateNew) a member stands for.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TIdentifierAttribute : Attribute
    {
        public readonly string Identifier;

        public TIdentifierAttribute(string AIdentifier)
        {
            Identifier = AIdentifier;
        }
    }
}
