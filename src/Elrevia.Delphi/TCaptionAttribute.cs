using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a value as declared with the Delphi type TCaption.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TCaptionAttribute : Attribute
    {
        public TCaptionAttribute()
        {
        }
    }
}
