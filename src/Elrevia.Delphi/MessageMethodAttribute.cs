using System;

namespace Elrevia.Delphi
{
    /// <summary>Marks a method as the handler of a window message id.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class MessageMethodAttribute : Attribute
    {
        public readonly int Message;

        public MessageMethodAttribute(int AMessage)
        {
            Message = AMessage;
        }
    }
}
