/*
 * An expression node holding a list of MapElement pairs as its single child. UpdateWith asks
 * IsSameAs whether the new list matches the stored one. If so this node is reused; otherwise a new
 * node wraps the new list.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Elements) })]
public sealed partial class MapExpression : Expression
{
    private readonly NodeList<MapElement> _elements;

    public MapExpression(in NodeList<MapElement> elements) : base(Nodes.MapExpression)
    {
        _elements = elements;
    }

    public NodeList<MapElement> Elements
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _elements;
    }

    // Public and static, so it skips the reuse check that UpdateWith performs.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MapExpression Rewrite(in NodeList<MapElement> elements)
    {
        return new MapExpression(elements);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Elements);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitMapExpression(this);
    }

    // Returns this when the list holds the same element instances.
    public MapExpression UpdateWith(in NodeList<MapElement> elements)
    {
        if (elements.IsSameAs(Elements))
        {
            return this;
        }

        return Rewrite(elements);
    }
}
