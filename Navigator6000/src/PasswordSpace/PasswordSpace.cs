/*
 * Declares two value types: a lone enable flag, and one user's entry with level, expiry date, and
 * auto-logout and retry indexes.
 */
using System;

namespace PasswordSpace
{
    public struct MasterEnable
    {
        public bool Enable;
    }
    public struct Password
    {
        public bool Enable;
        public string Name;
        public string UserId;
        public byte Level;
        public DateTime ExpDate;
        public int AutoLogoutIndex;
        public int RetryIndex;
    }
}
