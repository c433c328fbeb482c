/*
 * Parse-error callback carrying message, SQL text and line index, returning nothing.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate void TIBSQLParseError(Object Sender, String Error, String SQLText, Int32 LineIndex);
};
