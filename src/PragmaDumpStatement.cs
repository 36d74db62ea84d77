using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// #pragma dump("path") path can be empty, then it means 'root module for this transpile unit' 
/// </summary>
[VisitableNode(ChildProperties = new[] { nameof(Path) })]
public sealed class PragmaDumpStatement : Statement
{
    // Walked with plain MoveNext, so a node is expected here even for an empty path.
    private readonly Expression _path;

    public PragmaDumpStatement(Expression pathExpression)
        : base(Nodes.PragmaDumpStatement)
    {
        _path = pathExpression;
    }

    public Expression Path
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _path;
    }

    // Static; the path is the only state carried over.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static PragmaDumpStatement Rewrite(Expression path)
    {
        return new PragmaDumpStatement(path);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Path);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitPragmaDumpStatement(this);
    }

    // Returns this when the path instance is unchanged.
    public PragmaDumpStatement UpdateWith(Expression path)
    {
        if (ReferenceEquals(path, Path))
        {
            return this;
        }
        
        return Rewrite(path);
    }
}
