/*
 * An expression node wrapping a body statement, its only child, in the same shape as
 * FinalizerStatement but usable where an Expression is required. UpdateWith reuses this node when
 * the same body instance is passed and otherwise builds a new one through the static Rewrite.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Body) })]
public sealed class SelfFinalizerExpression : Expression
{
    private readonly Statement _body;

    // The body is stored as given, with no null check.
    public SelfFinalizerExpression(Statement body) : base(Nodes.SelfFinalizerExpression)
    {
        _body = body;
    }
    
    public Statement Body
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _body;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static SelfFinalizerExpression Rewrite(Statement body)
    {
        return new SelfFinalizerExpression(body);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Body);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitSelfFinalizerExpression(this);
    }

    public SelfFinalizerExpression UpdateWith(Statement body)
    {
        if (ReferenceEquals(body, Body))
        {
            return this;
        }

        return Rewrite(body);
    }
}
