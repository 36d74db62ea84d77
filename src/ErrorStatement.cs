using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// Typically used in try/catch/finally to represent optional nodes.
/// </summary>
[VisitableNode]
public sealed class ErrorStatement : Statement
{
    /// <summary>
    /// Leaf node with no children; it only marks a place in the tree.
    /// </summary>
    public ErrorStatement() : base(Nodes.ErrorStatement)
    {
    }

    /// <summary>
    /// Returning null ends child enumeration at once.
    /// </summary>
    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator) => null;

    protected internal override object? Accept(AstVisitor visitor) => visitor.VisitErrorStatement(this);
}
