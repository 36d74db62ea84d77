using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Statements) })]
public sealed class PragmaExecStatement : Statement
{
    private readonly BlockStatement _blockStatement;

    public PragmaExecStatement(BlockStatement blockStatement) : base(Nodes.PragmaExecStatement)
    {
        _blockStatement = blockStatement;
    }
    
    // Returns one block node, not a list; the individual statements live inside it.
    public BlockStatement Statements
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _blockStatement;
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static PragmaExecStatement Rewrite(BlockStatement statements)
    {
        return new PragmaExecStatement(statements);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Statements);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitPragmaExecStatement(this);
    }

    public PragmaExecStatement UpdateWith(BlockStatement statements)
    {
        if (ReferenceEquals(statements, Statements))
        {
            return this;
        }
        
        return Rewrite(statements);
    }
}
