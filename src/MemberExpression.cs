/*
 * Base for member accesses, holding an object and a property as its two children, walked in that
 * order. Every subclass goes to the single VisitMemberExpression entry. UpdateWith keeps the node
 * when both children are the same instances and otherwise asks the subclass's Rewrite for a new
 * one.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// Base of the member accesses; each subclass rebuilds itself in Rewrite.
/// </summary>
[VisitableNode(ChildProperties = new[] { nameof(Object), nameof(Property) })]
public abstract class MemberExpression : Expression
{
    private readonly Expression _object;
    private readonly Expression _property;

    public readonly bool Computed;
    public readonly bool Optional;

    // Every subclass shares the MemberExpression kind, so Type alone cannot tell them apart; the
    // runtime type does.
    protected MemberExpression(Expression obj, Expression property, bool computed, bool optional)
        : base(Nodes.MemberExpression)
    {
        _object = obj;
        _property = property;
        Computed = computed;
        Optional = optional;
    }

    public Expression Object
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _object;
    }

    public Expression Property
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _property;
    }

    // Each subclass builds a node of its own type here, and decides what flags the rebuilt node
    // carries, so UpdateWith keeps the concrete subclass.
    protected abstract MemberExpression Rewrite(Expression @object, Expression property);

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Object, Property);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitMemberExpression(this);
    }

    public MemberExpression UpdateWith(Expression @object, Expression property)
    {
        // Reference checks, not value equality: a new child that looks the same still causes a
        // rewrite.
        if (ReferenceEquals(@object, Object) && ReferenceEquals(property, Property))
        {
            return this;
        }

        return Rewrite(@object, property);
    }
}
