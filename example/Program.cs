using Esprima.Ast;
using Esprima.Utils;

// A module Game whose body holds a #pragma, an attribute and a method that prints a map and self.hp.
var print = new PrintStatement([
    new MapExpression([new MapElement(new Literal("hp"), new Identifier("damage"))]),
    new AttributeMemberExpression(new SelfExpression(), new Identifier("hp"), false),
]);
var module = new ModuleDeclaration(new Identifier("Game"), new BlockStatement([
    new PragmaUseStrictStatement(),
    new AttributeDeclaration(new Identifier("hp"), VariableDeclarationKind.Var),
    new MethodDeclaration(new Identifier("hit"), [new Identifier("damage")], new BlockStatement([print]), false, true, false),
]));

new TreePrinter().Visit(module);

Console.WriteLine($"same children: same instance = {ReferenceEquals(print, print.UpdateWith(print.Expressions))}");
Console.WriteLine($"new child: same instance = {ReferenceEquals(print, print.UpdateWith([new Literal("hit")]))}");

// Prints each node's type, indented by its depth in the tree.
sealed class TreePrinter : AstVisitor
{
    private int _depth;

    public override object? Visit(Node node)
    {
        Console.WriteLine($"{new string(' ', 2 * _depth)}{node.Type}");
        _depth++;
        var result = base.Visit(node);
        _depth--;
        return result;
    }
}
