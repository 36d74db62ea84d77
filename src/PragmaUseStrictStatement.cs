using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode]
public sealed class PragmaUseStrictStatement : Statement
{
    /// <summary>
    /// Leaf node with no arguments; it carries nothing to walk.
    /// </summary>
    public PragmaUseStrictStatement() : base(Nodes.PragmaUseStrictStatement)
    {
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator) => null;

    protected internal override object? Accept(AstVisitor visitor) => visitor.VisitPragmaUseStrictStatement(this);
}
