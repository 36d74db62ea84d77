/*
 * A key/value pair node whose Key and Value are both expressions and both children, yielded Key
 * first. MapExpression holds a list of these. UpdateWith keeps this node when key and value are
 * the same instances. Replacing either one creates a new pair that still shares the unchanged
 * side.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Key), nameof(Value) })]
public sealed class MapElement : Expression
{
    private readonly Expression _key;
    private readonly Expression _value;

    // Neither argument is checked here, so the caller decides what Key and Value may hold.
    public MapElement(Expression key, Expression value) : base(Nodes.MapElement)
    {
        _key = key;
        _value = value;
    }
    
    public Expression Key
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _key;
    }
    
    public Expression Value
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _value;
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static MapElement Rewrite(Expression key, Expression value)
    {
        return new MapElement(key, value);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Key, Value);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitMapElement(this);
    }

    public MapElement UpdateWith(Expression key, Expression value)
    {
        if (ReferenceEquals(key, Key) && ReferenceEquals(value, Value))
        {
            return this;
        }

        return Rewrite(key, value);
    }
}
