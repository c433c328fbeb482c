/*
 * Three byte-backed ordinals, 0 to 2, which TIBDataBaseErrorMessages mirrors as bit flags.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIBDataBaseErrorMessage : byte
    {
        ShowSQLCode = 0,
        ShowIBMessage = 1,
        ShowSQLMessage = 2
    }
};
