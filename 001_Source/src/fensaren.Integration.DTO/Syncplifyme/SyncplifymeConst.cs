/*
 * Groups constants for user types, protector behavior, and which of those two a constant refers
 * to, each with explicit values counting from zero.
 */
namespace fensaren.Integration.DTO.Syncplifyme
{
    public static class SyncplifymeConst
    {
        public enum SimplifyAllowedUserTypesConsts
        {
            SMS = 0,

            Windows = 1,

            WinGroup = 2,

            AD = 3,

            ADGroup = 4
        };

        public enum SimplifyProtectorBehaviorConsts
        {
            Indulgent = 0,

            Normal = 1,

            Strict = 2,

            Paranoid = 3
        };

        public enum SimplifymeConstType
        {
            ProtectorBehavior = 0,

            User = 1
        };
    }
}
