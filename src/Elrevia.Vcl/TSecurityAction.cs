/*
 * Four byte ordinals for adding, deleting, modifying and displaying a user.
 */
namespace Elrevia.Vcl
{
    public enum TSecurityAction : byte
    {
        ActionAddUser = 0,
        ActionDeleteUser = 1,
        ActionModifyUser = 2,
        ActionDisplayUser = 3
    }
};
