using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

/// <summary>
/// #pragma decl(varType) 'const/var'.
/// By specifying a variable type you can change the default declaration when not specified in ts/cs files. We default to attribute = property,
/// but if we declare Vec3 const decl() { return {x=0, y=0, z-0}; } once, it will be safe to treat all      var x : Vec3; as          var const x;
/// THIS is especially important in cs/py/java/c# languages/targets. Does not affect JS target (stays declared as 'let').
/// </summary>
[VisitableNode(ChildProperties = new[] { nameof(VarType), nameof(Declaration) })]
public sealed class PragmaVarStatement : Statement
{
    // The type name is held apart from the declaration so a rewrite can replace either one on its
    // own.
    private readonly Identifier _varType;
    private readonly VariableDeclaration _declaration;

    public PragmaVarStatement(Identifier typeName, VariableDeclaration declaration) : base(Nodes.PragmaVarStatement)
    {
        _varType = typeName;
        _declaration = declaration;
    }

    public Identifier VarType
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _varType;
    }

    public VariableDeclaration Declaration
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _declaration;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static PragmaVarStatement Rewrite(Identifier varType, VariableDeclaration varDecl)
    {
        return new PragmaVarStatement(varType, varDecl);
    }

    // Walks the type name before the declaration, the same order as ChildProperties.
    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNext(VarType, Declaration);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitPragmaVarStatement(this);
    }

    // Reuses this node only when both the type and the declaration are the same instances.
    public PragmaVarStatement UpdateWith(Identifier varType, VariableDeclaration declaration)
    {
        if (ReferenceEquals(varType, VarType) && ReferenceEquals(declaration, Declaration))
        {
            return this;
        }

        return Rewrite(varType, declaration);
    }
}
