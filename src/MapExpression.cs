using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Elements) })]
public sealed partial class MapExpression : Expression
{
    // A list of MapElement only, so every entry holds both a key and a value.
    private readonly NodeList<MapElement> _elements;

    public MapExpression(in NodeList<MapElement> elements) : base(Nodes.MapExpression)
    {
        _elements = elements;
    }

    // Public and static; it builds a map from a new element list and keeps no other state.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MapExpression Rewrite(in NodeList<MapElement> elements)
    {
        return new MapExpression(elements);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitMapExpression(this);
    }
}
