/*
 * Factory delegate with no parameters that returns an IGDSLibrary.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate IGDSLibrary TRegisterGDSLibrary();
};
