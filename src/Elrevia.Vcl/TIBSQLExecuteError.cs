/*
 * Error callback whose ref Ignore parameter lets the handler hand back a choice.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate void TIBSQLExecuteError(System.Object Sender, String Error, String SQLText, Int32 LineIndex, ref bool Ignore);
};
