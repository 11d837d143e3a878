using System;

namespace Brarovo.Front.Api.Exceptions
{
    /// <summary>
    /// Thrown when an operation's arguments break a rule of the point of sale.
    /// </summary>
    public class ConstraintViolationException : Exception
    {
        public ConstraintViolationException(string format, params object[] args)
            : base(string.Format(format, args))
        {
        }
    }
}
