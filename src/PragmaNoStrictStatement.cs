using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode]
public sealed class PragmaNoStrictStatement : Statement
{
    /// <summary>
    /// Leaf node with no arguments; it carries nothing to walk.
    /// </summary>
    public PragmaNoStrictStatement() : base(Nodes.PragmaNoStrictStatement)
    {
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator) => null;

    protected internal override object? Accept(AstVisitor visitor) => visitor.VisitPragmaNoStrictStatement(this);
}
