using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode]
public sealed class PragmaPopStrictStatement : Statement
{
    /// <summary>
    /// Leaf node with no arguments; it carries nothing to walk.
    /// </summary>
    public PragmaPopStrictStatement() : base(Nodes.PragmaPopStrictStatement)
    {
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator) => null;

    protected internal override object? Accept(AstVisitor visitor) => visitor.VisitPragmaPopStrictStatement(this);
}
