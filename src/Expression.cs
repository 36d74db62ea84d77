/*
 * Common base for expression nodes; it only passes the kind up.
 */
namespace Esprima.Ast;

public abstract class Expression : Node
{
    protected Expression(Nodes type) : base(type)
    {
    }
}
