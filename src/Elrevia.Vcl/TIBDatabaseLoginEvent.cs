/*
 * Handler signature taking the database and a TStrings of login parameters.
 */
using Elrevia.Vcl;


namespace Elrevia.Vcl
{
    using Elrevia.Delphi;

    public delegate void TIBDatabaseLoginEvent(TIBDatabase Database, TStrings LoginParams);
};
