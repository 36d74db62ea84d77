/*
 * A loop node with three children, Left, Right and Body, which the enumerator yields in that
 * order, the same order the VisitableNode attribute lists. Left is typed as any Node, while Right
 * must be an Expression and Body a Statement. The fields are read-only, so changes go through
 * UpdateWith.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Left), nameof(Right), nameof(Body) })]
public sealed class ForeachStatement : Statement
{
    private readonly Node _left;
    private readonly Expression _right;
    private readonly Statement _body;

    public ForeachStatement(Node left, Expression right, Statement body) : base(Nodes.ForeachStatement)
    {
        _left = left;
        _right = right;
        _body = body;
    }
    
    public Node Left
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _left;
    }
    
    public Expression Right
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _right;
    }

    public Statement Body
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _body;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static ForeachStatement Rewrite(Node left, Expression right, Statement body)
    {
        return new ForeachStatement(left, right, body);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Left, Right, Body);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitForeachStatement(this);
    }

    // Returns this only when all three arguments are the same instances; if even one differs, say
    // only the body, a new node is built that reuses the other two.
    public ForeachStatement UpdateWith(Node left, Expression right, Statement body)
    {
        if (ReferenceEquals(left, Left) 
            && ReferenceEquals(right, Right) 
            && ReferenceEquals(body, Body))
        {
            return this;
        }

        return Rewrite(left, right, body);
    }
}
