/*
 * Process-wide count of logins per user ID, kept in one static Hashtable that the static
 * constructor creates. SetLoggedInUserList adds one for a user, and RemoveLoggedInUserList takes
 * one away, dropping the key instead of storing zero. Both methods lock the table's SyncRoot
 * around the read and the write. userId must not be null, since ToString is called on it.
 */
using System.Collections;

namespace Garratix.BusinessLogic.Profile;

public static class StaticMembers
{
    private static Hashtable _LoggedInUserList;

    static StaticMembers()
    {
        _LoggedInUserList = new Hashtable();
    }

    public static Hashtable GetLoggedInUserList()
    {
        return _LoggedInUserList;
    }

    public static void SetLoggedInUserList(string userId)
    {
        lock (_LoggedInUserList.SyncRoot)
        {
            // The first login stores 1. A later one replaces the entry with count + 1, so 2
            // becomes 3.
            if (!_LoggedInUserList.ContainsKey(userId.ToString()))
                _LoggedInUserList.Add(userId.ToString(), 1);
            else
            {
                var count = (int)_LoggedInUserList[userId.ToString()];
                _LoggedInUserList.Remove(userId.ToString());
                _LoggedInUserList.Add(userId.ToString(), count + 1);
            }
        }
    }

    public static void RemoveLoggedInUserList(string userId)
    {
        lock (_LoggedInUserList.SyncRoot)
        {
            if (!_LoggedInUserList.ContainsKey(userId.ToString()))
                return;

            var count = (int)_LoggedInUserList[userId.ToString()];

            // At count 1 the key is removed, so the table never holds zero. A user ID that is not
            // in the table is ignored.
            if (count > 1)
            {
                _LoggedInUserList.Remove(userId.ToString());
                _LoggedInUserList.Add(userId.ToString(), count - 1);
            }
            else
            {
                _LoggedInUserList.Remove(userId.ToString());
            }
        }
    }
}
