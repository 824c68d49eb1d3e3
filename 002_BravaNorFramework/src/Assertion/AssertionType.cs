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

    public AssertionType(AssertPrimitiveType primitiveType, bool withLogicNotMark)
    {
      this.primitiveType = primitiveType;
      this.withLogicNotMark = withLogicNotMark;
    }

    /// <summary>
    /// The assertion text of a case file, e.g. "!SetEqual"; no text gives StrictEqual, unknown text is an error.
    /// </summary>
    public static AssertionType Parse(string assertionTypeText)
    {
      bool withLogicNotMark;
      AssertPrimitiveType primitiveType = AssertionTypeHelper.Parse(assertionTypeText, out withLogicNotMark);
      return new AssertionType(primitiveType, withLogicNotMark);
    }

    /// <summary>
    /// NotCareResultset without the logic-not mark: every result passes.
    /// </summary>
    public static AssertionType AllThatReturnTrue
    {
      get { return new AssertionType(AssertPrimitiveType.NotCareResultset, false); }
    }

    public AssertPrimitiveType PrimitiveType { get { return primitiveType; } set { primitiveType = value; } }
    public bool WithLogicNotMark { get { return withLogicNotMark; } set { withLogicNotMark = value; } }

    /// <summary>
    /// The text as written in a case file, e.g. "!SetEqual".
    /// </summary>
    public override string ToString()
    {
      return (withLogicNotMark ? "!" : string.Empty) + primitiveType.ToString();
    }
  }
}
