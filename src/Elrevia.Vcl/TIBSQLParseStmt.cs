/*
 * Callback pairing a TIBParseKind with SQL text and the sender.
 */
using System;


namespace Elrevia.Vcl
{
    public delegate void TIBSQLParseStmt(System.Object Sender, TIBParseKind AKind, String SQLText);
};
