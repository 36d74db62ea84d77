/*
 * Represents a declaration node that holds one Identifier and a VariableDeclarationKind. The
 * identifier is its only child, for both the child enumerator and visitors. UpdateWith lets a tree
 * rewriter swap the identifier while keeping Kind. When nothing changed it returns the same
 * instance, so unchanged subtrees stay shared.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// Delegate is actually a varialbe that points to methodDeclaration. It can be invoked without specifying a module instance it belongs to.
/// </summary>
[VisitableNode(ChildProperties = new[] { nameof(Identifier) })]
public sealed class DelegateDeclaration : Declaration
{
    private readonly Identifier _id;
    
    // Not a child node: Rewrite copies it as is, so UpdateWith can never change it.
    public readonly VariableDeclarationKind Kind;

    public DelegateDeclaration(Identifier identifier, VariableDeclarationKind kind)
        : base(Nodes.DelegateDeclaration)
    {
        Kind = kind;
        _id = identifier;
    }
    
    public Identifier Identifier
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _id;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private DelegateDeclaration Rewrite(Identifier id)
    {
        return new DelegateDeclaration(id, Kind);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Identifier);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitDelegateDeclaration(this);
    }

    public DelegateDeclaration UpdateWith(Identifier identifier)
    {
        if (ReferenceEquals(identifier, Identifier))
        {
            return this;
        }
        
        return Rewrite(identifier);
    }
}
