namespace Esprima.Ast;

/// <summary>
/// What a function node holds, whatever its syntax.
/// </summary>
public interface IFunction
{
    Identifier? Id { get; }
    NodeList<Expression> Params { get; }
    BlockStatement Body { get; }
    bool Generator { get; }
    bool Expression { get; }
    bool Async { get; }
    bool Strict { get; }
}
