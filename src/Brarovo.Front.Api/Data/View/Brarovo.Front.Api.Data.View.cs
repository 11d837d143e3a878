/*
 * Declares a serializable color struct that has no fields or members here.
 */
using System;

namespace Brarovo.Front.Api.Data.View
{
    [Serializable]
    public struct Color
    {
    }
}
