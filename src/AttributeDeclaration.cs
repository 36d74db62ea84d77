using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// Attribute declaration = Variable declaration = declare a module scope new variable.
/// This declaration contains a single expression (could be Identifier or any other expression based on previous identifier). The problem of having other things than identifier
/// in this place is making this type of module variable immutable.
/// </summary>
[VisitableNode(ChildProperties = new[] { nameof(VarExpression) })]
public sealed class AttributeDeclaration : Declaration
{
    // Held in a private field so a rewrite can only swap the expression through UpdateWith; the
    // node itself never changes after construction.
    private readonly Expression _varExpression;
    
    public readonly VariableDeclarationKind Kind;

    public AttributeDeclaration(Expression expression, VariableDeclarationKind kind)
        : base(Nodes.AttributeDeclaration)
    {
        _varExpression = expression;
        Kind = kind;
    }
    
    public Expression VarExpression
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _varExpression;
    }
    
    // Keeps the original Kind, so rewriting the expression never changes how the variable is
    // declared.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private AttributeDeclaration Rewrite(Expression varExpression)
    {
        return new AttributeDeclaration(varExpression, Kind);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(VarExpression);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitAttributeDeclaration(this);
    }

    // Returns this when the same expression instance is passed, so a visitor that changes nothing
    // keeps the original tree and allocates nothing.
    public AttributeDeclaration UpdateWith(Expression varExpression)
    {
        if (ReferenceEquals(varExpression, VarExpression))
        {
            return this;
        }
        
        return Rewrite(varExpression);
    }
}
