using System;

namespace Elrevia.Delphi
{
    /// <summary>A method pointer (code plus object), held as the delegate it was made from.</summary>
    public struct TMethod
    {
        public Delegate Method;

        public TMethod(Delegate AMethod)
        {
            Method = AMethod;
        }

        public static explicit operator TMethod(Delegate AMethod)
        {
            return new TMethod(AMethod);
        }

        public bool CanInvoke()
        {
            return Method != null;
        }

        public object Invoke(object[] Args)
        {
            return Method.DynamicInvoke(Args);
        }
    }
}
