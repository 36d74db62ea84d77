/*
 * A statement node with an Id expression and a Body statement, both children in that order. Unlike
 * ModuleDeclaration, it enumerates Id with plain MoveNext rather than the nullable variant.
 * UpdateWith returns this when both the id and the body are the same instances, else a new node
 * built from the two given arguments.
 */
using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Id), nameof(Body) })]
public sealed class ModuleConstructorStatement : Statement
{
    private readonly Expression _id;
    private readonly Statement _body;

    // Id may be any Expression, not only an Identifier.
    public ModuleConstructorStatement(Expression id, Statement body) : base(Nodes.ModuleConstructorStatement)
    {
        _id = id;
        _body = body;
    }
    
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
    private static ModuleConstructorStatement Rewrite(Expression id, Statement body)
    {
        return new ModuleConstructorStatement(id, body);
    }

    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(Id, Body);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitModuleConstructorStatement(this);
    }

    public ModuleConstructorStatement UpdateWith(Expression id, Statement body)
    {
        if (ReferenceEquals(id, Id) && ReferenceEquals(body, Body))
        {
            return this;
        }

        return Rewrite(id, body);
    }
}
