using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Value) })]
public sealed class PragmaPushStrictStatement : Statement
{
    // May be null; the walker uses the nullable variant for it.
    private readonly Literal _value;
    
    public PragmaPushStrictStatement(Literal value) : base(Nodes.PragmaPushStrictStatement)
    {
        _value = value;
    }

    public Literal Value
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _value;
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static PragmaPushStrictStatement Rewrite(Literal literal)
    {
        return new PragmaPushStrictStatement(literal);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNextNullable(Value);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitPragmaPushStrictStatement(this);
    }

    // Returns this when the literal instance is unchanged, including when both are null.
    public PragmaPushStrictStatement UpdateWith(Literal value)
    {
        if (ReferenceEquals(value, Value))
        {
            return this;
        }
        
        return Rewrite(value);
    }
}
