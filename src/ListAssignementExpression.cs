/*
 * An expression node holding a list of declarator nodes plus a flag named HasRestElement. The list
 * is its only child for traversal and visiting. UpdateWith compares lists with IsSameAs and, when
 * they differ, builds a new node through Rewrite. The flag is not a child and is always carried
 * over unchanged. ListAssignmentStatement uses this type as its Left side.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Declarations) })]
public sealed partial class ListAssignementExpression : Expression
{
    /// <summary>
    /// Array of variable declarators.
    /// </summary>
    private readonly NodeList<Node> _declarations;

    // Fixed at construction; no update path can change it.
    public readonly bool HasRestElement;
    
    public ListAssignementExpression(in NodeList<Node> declarations, bool hasRestElement)
        : base(Nodes.ListAssignmentExpression)
    {
        _declarations = declarations;
        HasRestElement = hasRestElement;
    }

    public NodeList<Node> Declarations
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _declarations;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private ListAssignementExpression Rewrite(in NodeList<Node> declarations)
    {
        return new ListAssignementExpression(declarations, HasRestElement);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Declarations);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitListAssignementExpression(this);
    }

    // Returns this when the list holds the same declarator instances.
    public ListAssignementExpression UpdateWith(in NodeList<Node> declarations)
    {
        if (declarations.IsSameAs(Declarations))
        {
            return this;
        }

        return Rewrite(declarations);
    }
}
