using System.Collections;
using System.Runtime.CompilerServices;

namespace Esprima.Ast;

/// <summary>
/// Makes a NodeList from items; a collection expression such as [a, b] calls it too.
/// </summary>
public static class NodeList
{
    public static NodeList<T> Create<T>(ReadOnlySpan<T> items) where T : Node => new NodeList<T>(items.ToArray());
}

/// <summary>
/// An immutable list of child nodes; the default value is an empty list.
/// </summary>
[CollectionBuilder(typeof(NodeList), nameof(NodeList.Create))]
public readonly struct NodeList<T> : IReadOnlyList<T> where T : Node
{
    private readonly T[]? _items;

    internal NodeList(T[] items)
    {
        _items = items;
    }

    private T[] Items => _items ?? Array.Empty<T>();

    public int Count => Items.Length;

    public T this[int index] => Items[index];

    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)Items).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// True when both lists hold the same node instances in the same order.
    /// </summary>
    internal bool IsSameAs(in NodeList<T> other) => Items.SequenceEqual(other.Items, ReferenceEqualityComparer.Instance);
}
