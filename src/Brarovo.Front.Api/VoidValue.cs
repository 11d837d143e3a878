using System;

namespace Brarovo.Front.Api
{
  /// <summary>
  /// Represents a void value.
  /// </summary>
  [Serializable]
  public struct VoidValue : IEquatable<VoidValue>
  {
    /// <summary>
    /// Gets default instance of this struct.
    /// </summary>
    public static VoidValue Default => default(VoidValue);

    /// <inheritdoc/>
    public bool Equals(VoidValue other)
    {
      return true;
    }

    /// <inheritdoc/>
    public override bool Equals(object obj)
    {
      return obj is VoidValue;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      return 0;
    }

    /// <summary>
    /// Equality operator.
    /// </summary>
    public static bool operator ==(VoidValue first, VoidValue second)
    {
      return true;
    }

    /// <summary>
    /// Inequality operator.
    /// </summary>
    public static bool operator !=(VoidValue first, VoidValue second)
    {
      return false;
    }
  }
}
