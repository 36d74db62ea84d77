/*
 * Common base for declaration nodes, which stand where statements can.
 */
namespace Esprima.Ast;

public abstract class Declaration : Statement
{
    protected Declaration(Nodes type) : base(type)
    {
    }
}
