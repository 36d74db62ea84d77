/*
 * Which of var, let or const a declaration uses, kept as Kind.
 */
namespace Esprima.Ast;

public enum VariableDeclarationKind
{
    Var,
    Let,
    Const,
}
