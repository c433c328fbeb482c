/*
 * Eleven byte ordinals, 0 to 10; because the top ordinal exceeds 7, the matching flag set
 * TSecurityModifyParams is ushort-based.
 */
namespace Elrevia.Vcl
{
    public enum TSecurityModifyParam : byte
    {
        ModifyFirstName = 0,
        ModifyMiddleName = 1,
        ModifyLastName = 2,
        ModifyUserId = 3,
        ModifyGroupId = 4,
        ModifyPassword = 5,
        ModifySystemUserName = 6,
        ModifyGroupName = 7,
        ModifyDefaultRole = 8,
        ModifyDescription = 9,
        ModifyActiveUser = 10
    }
};
