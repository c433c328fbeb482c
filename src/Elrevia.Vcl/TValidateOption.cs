/*
 * Eight byte ordinals, 0 to 7, mirrored by TValidateOptions as the eight bits of a byte.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TValidateOption : byte
    {
        LimboTransactions = 0,
        CheckDB = 1,
        IgnoreChecksum = 2,
        KillShadows = 3,
        MendDB = 4,
        SweepDB = 5,
        ValidateDB = 6,
        ValidateFull = 7
    }
};
