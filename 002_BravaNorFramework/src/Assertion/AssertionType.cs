namespace BravaNor.Framework.Assertion
{
  /// <summary>
  /// Holds one assertion kind plus whether its result is logically negated.
  /// </summary>
  [System.Reflection.Obfuscation()]
  public class AssertionType
  {
    private AssertPrimitiveType primitiveType;
    private bool withLogicNotMark;

    public AssertPrimitiveType PrimitiveType { get; set; }
    public bool WithLogicNotMark { get; set; }
  }
}
