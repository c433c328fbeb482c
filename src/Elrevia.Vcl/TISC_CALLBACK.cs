/*
 * Callback signature with no parameters and no return value.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate void TISC_CALLBACK();
};
