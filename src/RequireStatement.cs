/*
 * A statement node with a single Expression child, exposed under the property name Expression. The
 * child enumerator yields it through plain MoveNext, and Accept dispatches to
 * VisitRequireStatement. UpdateWith returns this when the expression argument is the same instance
 * and otherwise creates a new node holding it.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Expression) })]
public sealed class RequireStatement : Statement
{
    private readonly Expression _expression;

    public RequireStatement(Expression expression) : base(Nodes.RequireStatement)
    {
        _expression = expression;
    }
    
    // The property shares its name with its type, Expression.
    public Expression Expression
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _expression;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static RequireStatement Rewrite(Expression expression)
    {
        return new RequireStatement(expression);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Expression);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitRequireStatement(this);
    }

    public RequireStatement UpdateWith(Expression expression)
    {
        if (ReferenceEquals(expression, Expression))
        {
            return this;
        }
        
        return Rewrite(expression);
    }
}
