/*
 * Holds a block's statements as its only child list, yields them one by one through the
 * enumerator's list helper, and sends the block to VisitBlockStatement. UpdateWith builds a new
 * block only when the given list holds different node instances.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Body) })]
public sealed class BlockStatement : Statement
{
    private readonly NodeList<Statement> _body;

    public BlockStatement(in NodeList<Statement> body) : base(Nodes.BlockStatement)
    {
        _body = body;
    }

    public NodeList<Statement> Body
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _body;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static BlockStatement Rewrite(in NodeList<Statement> body)
    {
        return new BlockStatement(body);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Body);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitBlockStatement(this);
    }

    public BlockStatement UpdateWith(in NodeList<Statement> body)
    {
        // IsSameAs compares instances in order, so a fresh list holding the same nodes still
        // returns this block, and an empty list against an empty body matches too.
        if (body.IsSameAs(Body))
        {
            return this;
        }

        return Rewrite(body);
    }
}
