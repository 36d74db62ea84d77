/*
 * A declaration node that pairs a ListAssignementExpression, exposed as Left, with an Expression,
 * exposed as Right. The fields are named specifiers and init while the properties are Left and
 * Right. Both are children, enumerated Left then Right. UpdateWith returns this when both
 * arguments are the same instances and otherwise calls Rewrite.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Left), nameof(Right) })]
public sealed class ListAssignmentStatement : Declaration
{
    private readonly ListAssignementExpression _specifiers;
    private readonly Expression _init;

    public ListAssignmentStatement(
        ListAssignementExpression specifiers,
        Expression init)
        : base(Nodes.ListAssignmentStatement)
    {
        _specifiers = specifiers;
        _init = init;
    }
    
    public ListAssignementExpression Left
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _specifiers;
    }

    public Expression Right
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _init;
    }

    // Unlike most Rewrite helpers in these nodes this one is public, so callers can build a new
    // statement without the identity check in UpdateWith.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ListAssignmentStatement Rewrite(ListAssignementExpression left, Expression right)
    {
        return new ListAssignmentStatement(left, right);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Left, Right);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitListAssignmentStatement(this);
    }

    public ListAssignmentStatement UpdateWith(ListAssignementExpression left, Expression right)
    {
        if (ReferenceEquals(left, Left) && ReferenceEquals(right, Right))
        {
            return this;
        }
        
        return Rewrite(left, right);
    }
}
