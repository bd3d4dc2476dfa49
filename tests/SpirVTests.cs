/*
 * Checks that SPIR-V operand pairs order by their first field and then their second, both through
 * Array.Sort and through F#'s generic comparison.
 */
using System;
using FShade.SpirV;
using Microsoft.FSharp.Core;
using Xunit;

public class SpirVOperandTests
{
    [Fact]
    public void OperandPairsOrderByTheirFirstFieldThenTheSecond()
    {
        // An id above int.MaxValue still sorts after the small ones, typed or through F#'s structural comparison.
        var ids = new[] { new PairIdRefIdRef(3000000000u, 0), new PairIdRefIdRef(1, 7), new PairIdRefIdRef(1, 2) };
        // 3000000000 is above int.MaxValue, so it lands last only if ids compare unsigned; literal
        // integers compare signed, so -1 comes before 0.
        Array.Sort(ids);
        Assert.Equal(new[] { new PairIdRefIdRef(1, 2), new PairIdRefIdRef(1, 7), new PairIdRefIdRef(3000000000u, 0) }, ids);
        Assert.Equal(1, LanguagePrimitives.GenericComparison(new PairIdRefIdRef(3000000000u, 0), new PairIdRefIdRef(1, 7)));
        Assert.True(new PairIdRefLiteralInteger(3000000000u, -1).CompareTo(new PairIdRefLiteralInteger(3000000000u, 0)) < 0);
        Assert.True(new PairLiteralIntegerIdRef(-1, 3000000000u).CompareTo(new PairLiteralIntegerIdRef(0, 1)) < 0);
    }
}
