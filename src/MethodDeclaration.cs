using System.Runtime.CompilerServices;
using Esprima.Utils;

namespace Esprima.Ast;

[VisitableNode(ChildProperties = new[] { nameof(Id), nameof(Params), nameof(Body) })]
public sealed partial class MethodDeclaration : Declaration, IFunction
{
    /// <summary>
    /// Array of argument expressions - could be identifiers or other statements.
    /// </summary>
    private readonly NodeList<Expression> _parameters;

    private readonly Identifier _id;
    private readonly BlockStatement _body;

    // No parameter sets Expression; it is always false.
    public MethodDeclaration(
        Identifier id,
        in NodeList<Expression> parameters,
        BlockStatement body,
        bool generator,
        bool strict,
        bool async) : base(Nodes.MethodDeclaration)
    {
        _id = id;
        _parameters = parameters;
        _body = body;
        Generator = generator;
        Expression = false;
        Strict = strict;
        Async = async;
    }
    
    /// <summary>
    /// Null if anonymous.
    /// </summary>
    public Identifier Id
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _id;
    }
    
    public NodeList<Expression> Params
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _parameters;
    }

    /// <summary>
    /// Method body of instructions.
    /// </summary>
    public BlockStatement Body
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _body;
    }
    
    public bool Generator { get; }
    
    public bool Expression { get; }
    
    public bool Async { get; }
    
    public bool Strict { get; }

    
    // Copies Generator, Strict and Async from this node; only id, parameters and body can change.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private MethodDeclaration Rewrite(Identifier id, in NodeList<Expression> parameters, BlockStatement body)
    {
        return new MethodDeclaration(id, parameters, body, Generator, Strict, Async);
    }

    // A null Id is skipped; the parameters and the body still follow.
    internal override Node? NextChildNode(ref ChildNodes.Enumerator enumerator)
    {
        return enumerator.MoveNextNullableAt0(Id, Params, Body);
    }

    protected internal override object? Accept(AstVisitor visitor)
    {
        return visitor.VisitMethodDeclaration(this);
    }

    // Returns this when id and body are the same instances and the list holds the same parameters.
    public MethodDeclaration UpdateWith(Identifier id, in NodeList<Expression> parameters, BlockStatement body)
    {
        if (ReferenceEquals(id, Id) && parameters.IsSameAs(Params) && ReferenceEquals(body, Body))
        {
            return this;
        }

        return Rewrite(id, parameters, body);
    }
}
