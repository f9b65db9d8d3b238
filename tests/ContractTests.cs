/*
 * Checks two contracts. IdentityComparer must treat objects as the same only when they are one
 * instance, even when their own Equals calls them equal. SharedValueAccessor's two getter/setter
 * pairs must read and write a single stored value.
 */
using Xunit;

public class ContractTests
{
    // A record whose Equals says every two records are equal.
    class AlwaysEqual
    {
        public override bool Equals(object obj) { return obj is AlwaysEqual; }
        public override int GetHashCode() { return 1; }
    }

    [Fact]
    public void IdentityComparerComparesByReferenceNotEquals()
    {
        var comparer = new IdentityComparer();
        var a = new AlwaysEqual();
        var b = new AlwaysEqual();
        Assert.True(a.Equals(b));

        // a and b are equal by their own Equals and share hash code 1, so this false result comes
        // only from the comparer's reference check.
        Assert.False(comparer.Equals(a, b));
        Assert.True(comparer.Equals(a, a));
        Assert.False(comparer.IsSameReference(a, b));

        var set = new System.Collections.Generic.HashSet<object>(comparer) { a, b, a };
        // With the comparer, the set drops the second a as the same instance but keeps b, giving
        // 2; a set with the default comparer would hold only 1.
        Assert.Equal(2, set.Count);
    }

    [Fact]
    public void SharedValueAccessorReadsAndWritesOneSharedValue()
    {
        SharedValueAccessor.SetSharedValue(41);
        Assert.Equal(41, SharedValueAccessor.GetSharedValue());
        SharedValueAccessor.StoreSharedValue(-7);
        Assert.Equal(-7, SharedValueAccessor.FetchSharedValue());
        // StoreSharedValue's -7 is read back through GetSharedValue as well, so both pairs use the
        // same storage. The first pair's 41 is overwritten, not kept beside it.
        Assert.Equal(-7, SharedValueAccessor.GetSharedValue());
    }
}
