/*
 * Holds a list of declarators plus a Kind. The list is its only child, yielded item by item.
 * UpdateWith makes a new declaration only when the list holds different instances.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Declarations) })]
public sealed class VariableDeclaration : Declaration
{
    // Typed as NodeList<Node>, so declarators are not limited to one node kind; the test tree puts
    // a bare Identifier here.
    private readonly NodeList<Node> _declarations;

    public readonly VariableDeclarationKind Kind;

    public VariableDeclaration(in NodeList<Node> declarations, VariableDeclarationKind kind)
        : base(Nodes.VariableDeclaration)
    {
        _declarations = declarations;
        Kind = kind;
    }

    public NodeList<Node> Declarations
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _declarations;
    }

    // Keeps Kind, so only the declarators can change.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private VariableDeclaration Rewrite(in NodeList<Node> declarations)
    {
        return new VariableDeclaration(declarations, Kind);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Declarations);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitVariableDeclaration(this);
    }

    public VariableDeclaration UpdateWith(in NodeList<Node> declarations)
    {
        // Same instances in the same order return this node; a longer, shorter or reordered list
        // builds a new one.
        if (declarations.IsSameAs(Declarations))
        {
            return this;
        }

        return Rewrite(declarations);
    }
}
