/*
 * Declares a serializable user full name class that has no members here.
 */
using System;

namespace Brarovo.Front.Api.Data.Users
{
    [Serializable]
    public class UserFullName
    {
    }
}
