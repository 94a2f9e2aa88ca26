/*
 * Tests a SQL prime-check function against known primes, composites and null, and checks that it
 * throws for inputs above 100000000.
 */
using System;
using System.Data.SqlTypes;
using SqlServerPrimeNumber;
using Xunit;

public class PrimeNumberTests
{
    [Fact]
    public void TellsPrimesFromOthers()
    {
        Assert.True(UserDefinedFunctions.PrimeNumber(97).Value);
        Assert.False(UserDefinedFunctions.PrimeNumber(1).Value);
        // 91 is 7 times 13.
        Assert.False(UserDefinedFunctions.PrimeNumber(91).Value);
        Assert.False(UserDefinedFunctions.PrimeNumber(100000000).Value);
        // A SQL null input gives a null result, not false.
        Assert.True(UserDefinedFunctions.PrimeNumber(SqlInt64.Null).IsNull);
    }

    [Fact]
    public void ThrowsOutsideTheSieve()
    {
        // One past the largest accepted input.
        Assert.Throws<IndexOutOfRangeException>(() => UserDefinedFunctions.PrimeNumber(100000001));
        Assert.Throws<OverflowException>(() => UserDefinedFunctions.PrimeNumber(3000000000));
    }
}
