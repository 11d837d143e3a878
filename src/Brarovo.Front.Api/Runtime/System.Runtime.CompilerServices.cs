namespace System.Runtime.CompilerServices
{
  /// <summary>
  /// Lets a parameter receive the text of another argument (net48 lacks this attribute; the compiler needs only its shape).
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
  internal sealed class CallerArgumentExpressionAttribute : Attribute
  {
    public CallerArgumentExpressionAttribute(string parameterName)
    {
      ParameterName = parameterName;
    }

    public string ParameterName { get; }
  }
}
