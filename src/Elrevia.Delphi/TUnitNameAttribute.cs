using System;

namespace Elrevia.Delphi
{
    /// <summary>Names the Delphi unit a type or member belongs to.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TUnitNameAttribute : Attribute
    {
        public readonly string UnitName;

        public TUnitNameAttribute(string AUnitName)
        {
            UnitName = AUnitName;
        }
    }
}
