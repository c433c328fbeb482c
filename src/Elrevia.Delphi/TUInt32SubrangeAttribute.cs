using System;

namespace Elrevia.Delphi
{
    /// <summary>Gives the bounds and base type of a Delphi subrange type.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TUInt32SubrangeAttribute : Attribute
    {
        public readonly uint Low;
        public readonly uint High;
        public readonly Type BaseType;

        public TUInt32SubrangeAttribute(uint ALow, uint AHigh, Type ABaseType)
        {
            Low = ALow;
            High = AHigh;
            BaseType = ABaseType;
        }
    }
}
