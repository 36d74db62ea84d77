/*
 * The walk recurses through Visit itself, so it is depth-first in the order each node's
 * NextChildNode gives. A subclass can hook every node by overriding Visit and calling base, or one
 * kind by overriding its VisitX. The defaults return the node they were given, so visiting a root
 * returns that root.
 */
using Esprima.Ast;

namespace Esprima.Utils;

/// <summary>
/// Walks a tree: Visit hands a node to the VisitX of its own kind, whose default visits the node's
/// children in order and returns the node.
/// </summary>
public class AstVisitor
{
    /// <summary>
    /// Overriding this sees every node, since VisitChildren sends each child back through here; an
    /// override that skips base stops the walk at that node.
    /// </summary>
    public virtual object? Visit(Node node)
    {
        return node.Accept(this);
    }

    /// <summary>
    /// Each child's result is dropped and only the node itself is returned, so child results never
    /// reach the caller through the defaults.
    /// </summary>
    private object? VisitChildren(Node node)
    {
        // The enumerator asks the node for one child at a time, and the loop stops at the first
        // null that NextChildNode returns.
        foreach (var child in node.ChildNodes)
        {
            Visit(child);
        }

        return node;
    }

    /// <summary>
    /// Every default below is the same one-line walk; overriding one without calling base skips the
    /// whole subtree under nodes of that kind.
    /// </summary>
    protected internal virtual object? VisitAttributeDeclaration(AttributeDeclaration attributeDeclaration) => VisitChildren(attributeDeclaration);

    protected internal virtual object? VisitBlockStatement(BlockStatement blockStatement) => VisitChildren(blockStatement);

    protected internal virtual object? VisitDelegateDeclaration(DelegateDeclaration delegateDeclaration) => VisitChildren(delegateDeclaration);

    protected internal virtual object? VisitErrorExpression(ErrorExpression errorExpression) => VisitChildren(errorExpression);

    protected internal virtual object? VisitErrorStatement(ErrorStatement errorStatement) => VisitChildren(errorStatement);

    protected internal virtual object? VisitFinalizerStatement(FinalizerStatement finalizerStatement) => VisitChildren(finalizerStatement);

    protected internal virtual object? VisitForeachStatement(ForeachStatement foreachStatement) => VisitChildren(foreachStatement);

    /// <summary>
    /// Identifiers and literals yield no children, so these defaults return the node without
    /// visiting anything more.
    /// </summary>
    protected internal virtual object? VisitIdentifier(Identifier identifier) => VisitChildren(identifier);

    protected internal virtual object? VisitListAssignementExpression(ListAssignementExpression listAssignementExpression) => VisitChildren(listAssignementExpression);

    protected internal virtual object? VisitListAssignmentStatement(ListAssignmentStatement listAssignmentStatement) => VisitChildren(listAssignmentStatement);

    protected internal virtual object? VisitLiteral(Literal literal) => VisitChildren(literal);

    protected internal virtual object? VisitMapElement(MapElement mapElement) => VisitChildren(mapElement);

    protected internal virtual object? VisitMapExpression(MapExpression mapExpression) => VisitChildren(mapExpression);

    /// <summary>
    /// All member access subclasses arrive here, since their shared Accept sends them to this one
    /// method; tell them apart by runtime type.
    /// </summary>
    protected internal virtual object? VisitMemberExpression(MemberExpression memberExpression) => VisitChildren(memberExpression);

    protected internal virtual object? VisitMethodDeclaration(MethodDeclaration methodDeclaration) => VisitChildren(methodDeclaration);

    protected internal virtual object? VisitModuleConstructorStatement(ModuleConstructorStatement moduleConstructorStatement) => VisitChildren(moduleConstructorStatement);

    protected internal virtual object? VisitModuleDeclaration(ModuleDeclaration moduleDeclaration) => VisitChildren(moduleDeclaration);

    protected internal virtual object? VisitPragmaCurrentModuleStatement(PragmaCurrentModuleStatement pragmaCurrentModuleStatement) => VisitChildren(pragmaCurrentModuleStatement);

    protected internal virtual object? VisitPragmaDumpStatement(PragmaDumpStatement pragmaDumpStatement) => VisitChildren(pragmaDumpStatement);

    protected internal virtual object? VisitPragmaExecStatement(PragmaExecStatement pragmaExecStatement) => VisitChildren(pragmaExecStatement);

    protected internal virtual object? VisitPragmaIncludeStatement(PragmaIncludeStatement pragmaIncludeStatement) => VisitChildren(pragmaIncludeStatement);

    protected internal virtual object? VisitPragmaNoStrictStatement(PragmaNoStrictStatement pragmaNoStrictStatement) => VisitChildren(pragmaNoStrictStatement);

    protected internal virtual object? VisitPragmaPopStrictStatement(PragmaPopStrictStatement pragmaPopStrictStatement) => VisitChildren(pragmaPopStrictStatement);

    protected internal virtual object? VisitPragmaPushStrictStatement(PragmaPushStrictStatement pragmaPushStrictStatement) => VisitChildren(pragmaPushStrictStatement);

    protected internal virtual object? VisitPragmaUseStrictStatement(PragmaUseStrictStatement pragmaUseStrictStatement) => VisitChildren(pragmaUseStrictStatement);

    protected internal virtual object? VisitPragmaVarStatement(PragmaVarStatement pragmaVarStatement) => VisitChildren(pragmaVarStatement);

    protected internal virtual object? VisitPrintStatement(PrintStatement printStatement) => VisitChildren(printStatement);

    protected internal virtual object? VisitRequireStatement(RequireStatement requireStatement) => VisitChildren(requireStatement);

    protected internal virtual object? VisitSelfExpression(SelfExpression selfExpression) => VisitChildren(selfExpression);

    protected internal virtual object? VisitSelfFinalizerExpression(SelfFinalizerExpression selfFinalizerExpression) => VisitChildren(selfFinalizerExpression);

    protected internal virtual object? VisitVariableDeclaration(VariableDeclaration variableDeclaration) => VisitChildren(variableDeclaration);
}
