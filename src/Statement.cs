/*
 * Common base for statement nodes; it only passes the kind up.
 */
namespace Esprima.Ast;

public abstract class Statement : Node
{
    protected Statement(Nodes type) : base(type)
    {
    }
}
