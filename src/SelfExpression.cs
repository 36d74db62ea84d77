/*
 * A leaf expression node with no fields and no children; the enumerator returns null and Accept
 * calls VisitSelfExpression.
 */
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode]
public sealed class SelfExpression : Expression
{
    public SelfExpression() : base(Nodes.SelfExpression)
    {
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator) => null;

    protected internal override object? Accept(AstVisitor visitor) => visitor.VisitSelfExpression(this);
}
