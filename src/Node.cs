using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// Base of every node: its kind, its children in walk order, and its visitor entry.
/// </summary>
public abstract class Node
{
    private readonly Nodes _type;

    protected Node(Nodes type)
    {
        _type = type;
    }

    public Nodes Type
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _type;
    }

    public ChildNodes ChildNodes
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => new ChildNodes(this);
    }

    /// <summary>
    /// Returns the child after the one the enumerator last gave, or null when there is none left.
    /// </summary>
    internal abstract Node? NextChildNode(ref ChildNodes.Enumerator enumerator);

    protected internal abstract object? Accept(AstVisitor visitor);
}
