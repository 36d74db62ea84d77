/*
 * A statement node wrapping a single body statement, which is its only child. Visitors reach it
 * through Accept. Rewriters call UpdateWith, which hands back this same node when given the body
 * it already holds and otherwise builds a new one, leaving the original untouched.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Body) })]
public sealed class FinalizerStatement : Statement
{
    private readonly Statement _body;

    public FinalizerStatement(Statement body) : base(Nodes.FinalizerStatement)
    {
        _body = body;
    }
    
    public Statement Body
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _body;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static FinalizerStatement Rewrite(Statement body)
    {
        return new FinalizerStatement(body);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Body);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitFinalizerStatement(this);
    }

    // Identity, not structural equality, decides reuse.
    public FinalizerStatement UpdateWith(Statement body)
    {
        if (ReferenceEquals(body, Body))
        {
            return this;
        }

        return Rewrite(body);
    }
}
