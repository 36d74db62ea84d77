/*
 * A statement node holding a list of expressions as its one child. UpdateWith checks the new list
 * against the stored one with IsSameAs and reuses this node on a match. Otherwise the static
 * Rewrite wraps the new list in a fresh node.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Expressions) })]
public sealed partial class PrintStatement : Statement
{
    private readonly NodeList<Expression> _expressions;

    // The constructor takes the list by value, unlike Rewrite and UpdateWith, which take it as an
    // in parameter.
    public PrintStatement(NodeList<Expression> expression) : base(Nodes.PrintStatement)
    {
        _expressions = expression;
    }

    public NodeList<Expression> Expressions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _expressions;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static PrintStatement Rewrite(in NodeList<Expression> expressions)
    {
        return new PrintStatement(expressions);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Expressions);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitPrintStatement(this);
    }

    // Returns this when the list holds the same expression instances.
    public PrintStatement UpdateWith(in NodeList<Expression> expressions)
    {
        if (expressions.IsSameAs(Expressions))
        {
            return this;
        }

        return Rewrite(expressions);
    }
}
