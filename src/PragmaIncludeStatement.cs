using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// #pragma include("path") path can be empty, then it means 'root module for this transpile unit' 
/// </summary>
[VisitableNode(ChildProperties = new[] { nameof(Path) })]
public sealed class PragmaIncludeStatement : Statement
{
    /// <summary>
    /// If path is null it represents Self, if it is not null it should contain a FormattedString
    /// that can be the left side of a '+' expression.
    /// </summary>
    private readonly Literal _path;

    public PragmaIncludeStatement(Literal literal) : base(Nodes.PragmaIncludeStatement)
    {
        _path = literal;
    }

    public Literal Path
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _path;
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static PragmaIncludeStatement Rewrite(Literal literal)
    {
        return new PragmaIncludeStatement(literal);
    }

    // Uses the nullable walk because a null path is allowed and stands for Self.
    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNextNullable(Path);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitPragmaIncludeStatement(this);
    }

    // Reference comparison treats two nulls as equal, so a Self include with no change returns
    // this.
    public PragmaIncludeStatement UpdateWith(Literal path)
    {
        if (ReferenceEquals(path, Path))
        {
            return this;
        }
        
        return Rewrite(path);
    }
}
