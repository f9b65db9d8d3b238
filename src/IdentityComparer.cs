/*
 * Compares objects by reference identity, ignoring any overridden Equals or GetHashCode, so
 * distinct but equal objects stay separate keys in hash-based collections.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class IdentityComparer : IEqualityComparer<object>
{
    public int GetHashCode(object obj)
    {
        // Identity hashes keep GetHashCode consistent with ReferenceEquals, including null, which
        // hashes to zero.
        return RuntimeHelpers.GetHashCode(obj);
    }

    public bool Equals(object x, object y)
    {
        return object.ReferenceEquals(x, y);
    }

    public int IdentityHash(object obj)
    {
        return RuntimeHelpers.GetHashCode(obj);
    }

    public bool IsSameReference(object x, object y)
    {
        return object.ReferenceEquals(x, y);
    }
}
