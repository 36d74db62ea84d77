/*
 * Leaf node holding a name string; it has no children, so the visitor reaches it and goes no
 * further.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode]
public sealed class Identifier : Expression
{
    private readonly string _name;

    public Identifier(string name) : base(Nodes.Identifier)
    {
        _name = name;
    }

    public string Name
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _name;
    }

    /// <summary>
    /// Returning null at once ends every child walk, so the first MoveNext is false.
    /// </summary>
    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator) => null;

    protected internal override object? Accept(AstVisitor visitor) => visitor.VisitIdentifier(this);
}
