/*
 * Leaf node holding any value, null included; with no children, the visitor reaches it and stops.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode]
public sealed class Literal : Expression
{
    private readonly object? _value;

    public Literal(object? value) : base(Nodes.Literal)
    {
        _value = value;
    }

    public object? Value
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _value;
    }

    /// <summary>
    /// No children: the walk ends on its first step.
    /// </summary>
    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator) => null;

    protected internal override object? Accept(AstVisitor visitor) => visitor.VisitLiteral(this);
}
