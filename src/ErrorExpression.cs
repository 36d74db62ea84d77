using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// This is an a expression that can contain ErrorStatement inside, it is used when a following drawer ('} else {') is placed on a single line as a ternary operator.
/// This is required because we don't know if it's an if-else or a ternary condition.
/// </summary>
[VisitableNode]
public sealed class ErrorExpression : Expression
{
    /// <summary>
    /// Has no children, so walking stops here and a visitor sees only the node itself.
    /// </summary>
    public ErrorExpression() : base(Nodes.ErrorExpression)
    {
    }

    /// <summary>
    /// Returning null ends child enumeration at once.
    /// </summary>
    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator) => null;

    protected internal override object? Accept(AstVisitor visitor) => visitor.VisitErrorExpression(this);
}
