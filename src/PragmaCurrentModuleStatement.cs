using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// #pragma cmod("path") path can be empty, then it means 'root module for this transpile unit' 
/// </summary>
[VisitableNode(ChildProperties = new[] { nameof(Path) })]
public sealed class PragmaCurrentModuleStatement : Statement
{
    // Walked with plain MoveNext, so the path is expected to be a node even when it holds an empty
    // path.
    private readonly Expression _path;

    public PragmaCurrentModuleStatement(Expression path) : base(Nodes.PragmaCurrentModuleStatement)
    {
        _path = path;
    }

    public Expression Path
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _path;
    }
    
    // Static because the path is the only state the node carries.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static PragmaCurrentModuleStatement Rewrite(Expression path)
    {
        return new PragmaCurrentModuleStatement(path);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Path);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitPragmaCurrentModuleStatement(this);
    }

    // Returns this when the path instance is unchanged.
    public PragmaCurrentModuleStatement UpdateWith(Expression path)
    {
        if (ReferenceEquals(path, Path))
        {
            return this;
        }

        return Rewrite(path);
    }
}
