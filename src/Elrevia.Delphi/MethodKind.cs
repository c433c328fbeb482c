namespace Elrevia.Delphi
{
    /// <summary>Method kinds passed to TMethodAttribute.</summary>
    public enum MethodKind
    {
        mkMethod, mkStaticMethod, mkClassProcedure, mkClassFunction, Static, Reintroduce, ClassMethod, ClassStaticMethod
    }
}
