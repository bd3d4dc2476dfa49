/*
 * Tests check how the union values Size, UploadMode and ShaderKind print, compare and hash, and
 * how QueueFamilyPool hands out queues from families chosen by flags and free counts. Each pool
 * test builds a fresh pool, because every take lowers the free counts that later calls in the same
 * test see.
 */
using System;
using System.Linq;
using Jallador.Base.Rendering;
using Jallador.Rendering.Vulkan;
using Microsoft.FSharp.Core;
using Xunit;

public class VulkanValueTests
{
    [Fact]
    public void SizePrintsComparesAndHashesByCase()
    {
        Assert.Equal("Fixed 5", Size.NewFixed(5).ToString());
        Assert.Equal("Dynamic", Size.Dynamic.ToString());
        Assert.Equal(Size.NewFixed(5), Size.NewFixed(5));
        Assert.NotEqual(Size.NewFixed(5), Size.Dynamic);
        Assert.True(Size.NewFixed(3).CompareTo(Size.NewFixed(5)) < 0);
        // Fixed 9 sorts before Dynamic, so the case decides the order before any item value is
        // looked at.
        Assert.True(Size.NewFixed(9).CompareTo(Size.Dynamic) < 0);
        Assert.Equal(Size.NewFixed(5).GetHashCode(), Size.NewFixed(5).GetHashCode());
    }

    [Fact]
    public void UploadModePrintsAndOrdersByTag()
    {
        Assert.Equal("Async", UploadMode.Async.ToString());
        Assert.Equal("Sync", UploadMode.Sync.ToString());
        // Sync sorts before Async even though the names are in the other order alphabetically, so
        // ordering follows the case tag.
        Assert.True(UploadMode.Sync.CompareTo(UploadMode.Async) < 0);
        Assert.True(UploadMode.Async.Equals(UploadMode.Async));
    }

    [Fact]
    public void ShaderKindPrintsWithoutRecursing()
    {
        Assert.Equal("Vertex", ShaderKind.Vertex.ToString());
        Assert.Equal("Compute", ShaderKind.Compute.ToString());
        Assert.Equal("TessEval Quads", ShaderKind.NewTessEval(TessellationFlags.Quads).ToString());
        // Only the prefix is checked because the printed form of the FragmentInfo item is not
        // pinned down here.
        Assert.StartsWith("Fragment", ShaderKind.NewFragment(new FragmentInfo(2)).ToString());
    }

    [Fact]
    public void ShaderKindEqualityAndOrderFollowTagThenItem()
    {
        Assert.Equal(ShaderKind.NewGeometry(new GeometryInfo(3)), ShaderKind.NewGeometry(new GeometryInfo(3)));
        Assert.NotEqual(ShaderKind.NewGeometry(new GeometryInfo(3)), ShaderKind.NewGeometry(new GeometryInfo(4)));
        Assert.Equal(ShaderKind.NewGeometry(new GeometryInfo(3)).GetHashCode(), ShaderKind.NewGeometry(new GeometryInfo(3)).GetHashCode());
        // Different cases order by tag, so Vertex sorts before any TessControl whatever its item.
        Assert.True(ShaderKind.Vertex.CompareTo(ShaderKind.NewTessControl(new TessellationInfo(3))) < 0);
        // Within the same TessEval case the flags item decides, and Triangles sorts before Quads.
        Assert.True(ShaderKind.NewTessEval(TessellationFlags.Triangles).CompareTo(ShaderKind.NewTessEval(TessellationFlags.Quads)) < 0);
        // Comparing with null gives a positive result rather than throwing.
        Assert.True(ShaderKind.Compute.CompareTo(null) > 0);
    }
}

public class QueueFamilyPoolTests
{
    const QueueFlags G = QueueFlags.Graphics, C = QueueFlags.Compute, T = QueueFlags.Transfer;

    /// <summary>
    /// All families share the last two arguments, so only index, count and flags differ between the
    /// tests.
    /// </summary>
    static QueueFamilyInfo Family(int index, int count, QueueFlags flags) => new QueueFamilyInfo(index, count, flags, 1, 64);

    /// <summary>
    /// Sorting by index makes the assertions independent of the order the pool returns pairs in.
    /// </summary>
    static (int index, int taken)[] Pairs(Microsoft.FSharp.Collections.FSharpList<Tuple<QueueFamilyInfo, int>> l) =>
        l.Select(p => (p.Item1.index, p.Item2)).OrderBy(p => p.index).ToArray();

    [Fact]
    public void TakeSpreadsOverRankedFamiliesAndSkipsExhaustedOnes()
    {
        var pool = new QueueFamilyPool(new[] { Family(0, 4, G | C | T), Family(1, 3, G | C | T) });
        // Asking for 5 drains all 4 from family 0 and then 1 of family 1's 3, leaving 2 there.
        Assert.Equal(new[] { (0, 4), (1, 1) }, Pairs(pool.Take(G, 5)));
        // Family 0 is now empty: it must not be reported as taking 0.
        Assert.Equal(new[] { (1, 2) }, Pairs(pool.Take(G, 2)));
        Assert.Empty(pool.Take(G, 1));
        // allFamilies keeps the counts as reported.
        Assert.Equal(4, pool.allFamilies[0].count);
    }

    [Fact]
    public void TryTakeSingleFamilyBreaksExactMatchTiesByFreeCount()
    {
        var pool = new QueueFamilyPool(new[] { Family(0, 1, C | T), Family(1, 4, C | T), Family(2, 8, G | C | T) });
        // Families 0 and 1 both have exactly C|T, and family 1 wins with 4 free against 1; family
        // 2 carries extra Graphics.
        var taken = pool.TryTakeSingleFamily(C | T, 1).Value;
        Assert.Equal((1, 1), (taken.Item1.index, taken.Item2));
        // No family has 9 free: the top-ranked one gives up what it still has.
        var rest = pool.TryTakeSingleFamily(C | T, 9).Value;
        Assert.Equal((1, 3), (rest.Item1.index, rest.Item2));
        // No family has SparseBinding, so the option comes back as None, which is null here.
        Assert.Null(pool.TryTakeSingleFamily(QueueFlags.SparseBinding, 1));
    }

    [Fact]
    public void TryTakeExplicitNeedsMinFlagsAndOneFlagOutsideNotMax()
    {
        var pool = new QueueFamilyPool(new[] { Family(0, 2, T), Family(1, 2, C | T), Family(2, 2, G) });
        // Family 0 has Transfer but nothing outside Transfer, family 2 lacks Transfer.
        var taken = pool.TryTakeExplicit(T, T, 1).Value;
        // Family 1 qualifies because its Compute flag lies outside the Transfer maximum.
        Assert.Equal((1, 1), (taken.Item1.index, taken.Item2));
        // Every family's flags fit within G|C|T, so none has a flag outside the maximum and
        // nothing is taken.
        Assert.Null(pool.TryTakeExplicit(QueueFlags.None, G | C | T, 1));
    }
}
