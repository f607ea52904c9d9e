using Xunit;

public class JScriptTests
{
    [Fact]
    public void DoEval_computes_a_report_formula()
    {
        // The report rows build "var Col = <value>;\n" + formula and parse the result as a number.
        string result = new JScript.Eval().DoEval("var Col = 12.50;\n" + "Col * 2 + 0.25");
        Assert.Equal("25.25", result);
    }
}
