/*
 * A declaration node with an optional Id expression and a Body statement. The Id doc allows null,
 * and the child enumerator matches that by passing Id through MoveNextNullableAt0, with Body as
 * the second slot of the same call. UpdateWith reuses this node when both arguments are the same
 * instances; two nulls for Id also count as the same under ReferenceEquals.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Id), nameof(Body) })]
public sealed class ModuleDeclaration : Declaration
{
    private readonly Expression _id;
    private readonly Statement _body;

    // There is no check on id here, so null is accepted.
    public ModuleDeclaration(Expression id, Statement body) : base(Nodes.ModuleDeclaration)
    {
        _id = id;
        _body = body;
    }
    
    /// <summary>
    /// Null if all module code is inlined into body field. Multiple TS or CS files can create the same module.
    /// </summary>
    public Expression Id
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _id;
    }

    public Statement Body
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _body;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static ModuleDeclaration Rewrite(Expression id, Statement body)
    {
        return new ModuleDeclaration(id, body);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNextNullableAt0(Id, Body);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitModuleDeclaration(this);
    }

    public ModuleDeclaration UpdateWith(Expression id, Statement body)
    {
        if (ReferenceEquals(id, Id) && ReferenceEquals(body, Body))
        {
            return this;
        }

        return Rewrite(id, body);
    }
}
