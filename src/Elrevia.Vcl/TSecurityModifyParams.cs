/*
 * Flag set over TSecurityModifyParam where ordinal n maps to 1 << n, so ModifyActiveUser 10 gives
 * 1024, which a byte cannot hold, so the base type is ushort.
 */
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TSecurityModifyParam))]
    public enum TSecurityModifyParams : ushort
    {
        ModifyFirstName = 1,
        ModifyMiddleName = 2,
        ModifyLastName = 4,
        ModifyUserId = 8,
        ModifyGroupId = 16,
        ModifyPassword = 32,
        ModifySystemUserName = 64,
        ModifyGroupName = 128,
        ModifyDefaultRole = 256,
        ModifyDescription = 512,
        ModifyActiveUser = 1024
    }
};
