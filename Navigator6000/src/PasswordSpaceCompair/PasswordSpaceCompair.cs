/*
 * Mirrors both PasswordSpace types field for field, with every field, the expiry date included,
 * held as a string.
 */
namespace PasswordSpaceCompair
{
    public struct MasterEnable
    {
        public string Enable;
    }
    public struct Password
    {
        public string Enable;
        public string Name;
        public string UserId;
        public string Level;
        public string ExpDate;
        public string AutoLogoutIndex;
        public string RetryIndex;
    }
}
