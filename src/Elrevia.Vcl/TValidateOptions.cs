/*
 * Flag set over TValidateOption with each value 1 << ordinal, using all eight bits: ValidateFull 7
 * gives 128, and all flags together give 255.
 */
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TValidateOption))]
    public enum TValidateOptions : byte
    {
        LimboTransactions = 1,
        CheckDB = 2,
        IgnoreChecksum = 4,
        KillShadows = 8,
        MendDB = 16,
        SweepDB = 32,
        ValidateDB = 64,
        ValidateFull = 128
    }
};
