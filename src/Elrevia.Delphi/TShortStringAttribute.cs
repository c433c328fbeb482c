using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a string as a Delphi ShortString of the given maximum length.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TShortStringAttribute : Attribute
    {
        public readonly int Size;

        public TShortStringAttribute(int ASize)
        {
            Size = ASize;
        }
    }
}
