/*
 * Declares a serializable query result class that holds no data.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Results
{
    [Serializable]
    public class QueryInfoResult
    {
    }
}
