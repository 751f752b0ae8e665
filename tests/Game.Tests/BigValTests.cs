/*
 * Checks BigVal, a value kept as a mantissa (Num) and a scale that indexes a static unit table,
 * through its arithmetic, comparison, printing and ToMap parsing. The constructor gives every test
 * the same four-unit table.
 */
using System.Collections.Generic;
using Xunit;

public class BigValTests
{
    /// <summary>
    /// Units is static, so it is set before each test: scale 0 to 3 print as "", K, M and B.
    /// </summary>
    public BigValTests() => BigVal.Units = new List<string> { "", "K", "M", "B" };

    [Fact]
    public void ArithmeticCarriesAcrossScalesAndPrintsWithTheUnitTable()
    {
        // 1234567 is 1.234567 at scale 2 and prints with two decimals, giving "1.23M".
        Assert.Equal("1.23M", new BigVal(1234567).ToString());
        Assert.Equal("2.5K", (new BigVal(1500) + new BigVal(1000)).ToString());
        // 1.5 at scale 1 is 1500; less 1000 leaves 500, which prints at scale 0 with no unit.
        Assert.Equal("500", (new BigVal(1.5, 1) - new BigVal(1000)).ToString());
        Assert.Equal("4M", (new BigVal(2, 1) * new BigVal(2, 1)).ToString());
        Assert.Equal(0.003, BigVal.GetRealNum(new BigVal(6) / new BigVal(2000)), 9);
        // 1 at scale 2 is 1,000,000, which exceeds 999 at scale 1 (999,000).
        Assert.True(new BigVal(1, 2) > new BigVal(999, 1));
    }

    [Fact]
    public void ToMapReadsTheSuffixAsTheScale()
    {
        BigVal v = BigVal.ToMap("12.5M");
        Assert.Equal(2, v.Scale);
        Assert.Equal("12.5", v.Num);
        Assert.Equal("0", BigVal.ToMap("").ToString());
        Assert.Equal(3, BigVal.GetUnit("7Q"));
        Assert.EndsWith("B", new BigVal(5, 5).ToString());
    }

    [Fact]
    public void PrintingParsingAndResiduesKeepTheValue()
    {
        BigVal past = new BigVal(5, 5);
        past.ToString();
        Assert.Equal("5", past.Num);
        // The residue is 0.0000001 × 1000 = 0.0001, which prints as "0".
        Assert.Equal("0", (new BigVal(1.0000001, 1) - new BigVal(1000)).ToString());
        BigVal negative = BigVal.ToMap(new BigVal(-1500).ToString());
        Assert.Equal("-1.5", negative.Num);
        Assert.Equal(1, negative.Scale);
    }
}
