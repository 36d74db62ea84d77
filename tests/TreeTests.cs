/*
 * Tests the tree's shared contract on one large module. The child walk must match the properties
 * that each class names in its VisitableNode attribute. The visitor must reach every node through
 * the visit of its kind. UpdateWith must return the same node for its own children and a new node
 * otherwise. Smaller cases check null optional children, list children, flags carried over by
 * rewrites, and the map element's own kind.
 */
using System.Reflection;
using Esprima.Ast;
using Esprima.Utils;

namespace Ast.Tests;

public class TreeTests
{
    // One module that holds a node of every kind.
    private static ModuleDeclaration Tree() =>
        new(new Identifier("Game"), new BlockStatement([
            new PragmaUseStrictStatement(),
            new PragmaNoStrictStatement(),
            new PragmaPushStrictStatement(new Literal(true)),
            new PragmaPopStrictStatement(),
            new PragmaIncludeStatement(new Literal("lib")),
            new PragmaCurrentModuleStatement(new Literal("")),
            new PragmaDumpStatement(new Literal("out")),
            new PragmaVarStatement(new Identifier("Vec3"), new VariableDeclaration([new Identifier("v")], VariableDeclarationKind.Const)),
            new PragmaExecStatement(new BlockStatement([new ErrorStatement()])),
            new RequireStatement(new Literal("base")),
            new AttributeDeclaration(new Identifier("hp"), VariableDeclarationKind.Var),
            new DelegateDeclaration(new Identifier("onHit"), VariableDeclarationKind.Let),
            new ListAssignmentStatement(new ListAssignementExpression([new Identifier("a"), new Identifier("b")], false), new SelfExpression()),
            new ModuleConstructorStatement(new Identifier("Game"), new FinalizerStatement(new BlockStatement([]))),
            new MethodDeclaration(new Identifier("hit"), [new Identifier("x")], new BlockStatement([
                new ForeachStatement(
                    new Identifier("k"),
                    new MapExpression([new MapElement(new Literal("k"), new ErrorExpression())]),
                    new PrintStatement([
                        new AttributeMemberExpression(new SelfExpression(), new Identifier("hp"), false),
                        new ObjectSelectorMemberExpression(new Identifier("x"), new Literal(0), true),
                        new SelfFinalizerExpression(new BlockStatement([])),
                    ])),
            ]), false, false, false),
        ]));

    /// <summary>
    /// Pre-order list: each node comes before the descendants of its children, taken in child
    /// order, which is the order the visitor reaches them.
    /// </summary>
    private static IEnumerable<Node> Descendants(Node node) => node.ChildNodes.SelectMany(Descendants).Prepend(node);

    // The values of the properties that the node's [VisitableNode] names, in its order.
    private static object?[] ChildPropertyValues(Node node) =>
        node.GetType().GetCustomAttribute<VisitableNodeAttribute>()!.ChildProperties
            .Select(name => node.GetType().GetProperty(name)!.GetValue(node))
            .ToArray();

    /// <summary>
    /// Records every node that Visit receives, and separately each map element that reaches
    /// VisitMapElement, to check both the common entry and one kind's dispatch.
    /// </summary>
    private sealed class RecordingVisitor : AstVisitor
    {
        public readonly List<Node> Reached = new();
        public readonly List<MapElement> MapElements = new();

        public override object? Visit(Node node)
        {
            Reached.Add(node);
            return base.Visit(node);
        }

        protected override object? VisitMapElement(MapElement mapElement)
        {
            MapElements.Add(mapElement);
            return base.VisitMapElement(mapElement);
        }
    }

    [Fact]
    public void WalkGivesTheChildPropertiesOfEveryNodeInOrder()
    {
        foreach (var node in Descendants(Tree()))
        {
            // List-valued properties spread into their items and single ones become one element,
            // so the flattened order must equal the walk exactly.
            var expected = ChildPropertyValues(node).SelectMany(value => value as IEnumerable<Node> ?? new[] { (Node)value! });
            Assert.Equal(expected, node.ChildNodes.ToList());
        }
    }

    [Fact]
    public void VisitReachesEveryNodeThroughTheVisitOfItsKind()
    {
        var tree = Tree();
        var visitor = new RecordingVisitor();

        // Visit returns the root itself because the default VisitX returns the node it walked.
        Assert.Same(tree, visitor.Visit(tree));
        // Reached order equals the pre-order Descendants, so children are visited depth-first in
        // walk order.
        Assert.Equal(Descendants(tree), visitor.Reached);
        // The distinct kinds reached, sorted, must equal every Nodes value, so the tree holds each
        // kind and the walk misses none.
        Assert.Equal(Enum.GetValues<Nodes>(), visitor.Reached.Select(node => node.Type).Distinct().Order());
        // Each map element reaches its own VisitMapElement, not the map expression's.
        Assert.Equal(visitor.Reached.OfType<MapElement>(), visitor.MapElements);
    }

    [Fact]
    public void UpdateWithReturnsTheSameNodeForItsOwnChildrenAndANewOneForOthers()
    {
        foreach (var node in Descendants(Tree()).Where(node => node.ChildNodes.Any()))
        {
            // Passes the node's own child property values back in attribute order, which needs
            // each UpdateWith to take its parameters in that order; nodes whose walk yields
            // nothing, such as leaves and empty blocks, are skipped.
            Assert.Same(node, node.GetType().GetMethod("UpdateWith")!.Invoke(node, ChildPropertyValues(node)));
        }

        var print = new PrintStatement([new SelfExpression()]);
        var literal = new Literal(1);
        // A different child gives a new print statement that holds exactly that literal instance.
        Assert.Same(literal, Assert.Single(print.UpdateWith([literal]).Expressions));
    }

    [Fact]
    public void NullOptionalChildIsSkippedAndTheRestStillCome()
    {
        var x = new Identifier("x");
        var body = new BlockStatement([]);

        // A null identifier is passed over and the body still comes.
        Assert.Equal(new Node[] { body }, new ModuleDeclaration(null!, body).ChildNodes.ToList());
        Assert.Equal(new Node[] { x, body }, new MethodDeclaration(null!, [x], body, false, false, false).ChildNodes.ToList());
        // A single null child ends the walk at once, so nothing comes.
        Assert.Empty(new PragmaIncludeStatement(null!).ChildNodes);
        Assert.Empty(new PragmaPushStrictStatement(null!).ChildNodes);
    }

    [Fact]
    public void ListChildGivesEachItemInTurn()
    {
        var id = new Identifier("f");
        var a = new Identifier("a");
        var b = new Identifier("b");
        var body = new BlockStatement([]);

        Assert.Empty(new PrintStatement([]).ChildNodes);
        // A default NodeList counts as empty, so a map built from it has no children.
        Assert.Empty(new MapExpression(default).ChildNodes);
        // An empty parameter list is passed over and the body follows the id directly.
        Assert.Equal(new Node[] { id, body }, new MethodDeclaration(id, [], body, false, false, false).ChildNodes.ToList());
        Assert.Equal(new Node[] { id, a, b, body }, new MethodDeclaration(id, [a, b], body, false, false, false).ChildNodes.ToList());
    }

    [Fact]
    public void UpdateWithReusesOnlyTheSameChildrenAndCarriesTheRestOver()
    {
        var other = new Identifier("other");
        var body = new BlockStatement([]);

        var print = new PrintStatement([new SelfExpression()]);
        // A new list holding the same instances still returns the same node.
        Assert.Same(print, print.UpdateWith([.. print.Expressions]));
        // Going from one expression to none counts as a change.
        Assert.NotSame(print, print.UpdateWith([]));

        var attribute = new AttributeDeclaration(new Identifier("hp"), VariableDeclarationKind.Const).UpdateWith(other);
        Assert.Same(other, attribute.VarExpression);
        // The rewritten attribute keeps the Kind of the original.
        Assert.Equal(VariableDeclarationKind.Const, attribute.Kind);
        Assert.Equal(VariableDeclarationKind.Let, new DelegateDeclaration(new Identifier("d"), VariableDeclarationKind.Let).UpdateWith(other).Kind);
        Assert.True(new ListAssignementExpression([new Identifier("a")], true).UpdateWith([other]).HasRestElement);

        var attributeMember = new AttributeMemberExpression(new SelfExpression(), new Identifier("hp"), true).UpdateWith(other, other);
        Assert.IsType<AttributeMemberExpression>(attributeMember);
        // The constructor's true shows up here as Optional while Computed is false; the selector
        // below has both true, so the two subclasses differ in Computed.
        Assert.Equal((false, true), (attributeMember.Computed, attributeMember.Optional));
        var selector = new ObjectSelectorMemberExpression(new SelfExpression(), new Literal(0), true).UpdateWith(other, other);
        Assert.IsType<ObjectSelectorMemberExpression>(selector);
        Assert.Equal((true, true), (selector.Computed, selector.Optional));

        var method = new MethodDeclaration(other, [], new BlockStatement([]), true, false, true).UpdateWith(other, [], body);
        Assert.Same(body, method.Body);
        // The three flags survive the rewrite unchanged while the new body is used.
        Assert.Equal((true, false, true), (method.Generator, method.Strict, method.Async));
    }

    [Fact]
    public void MapElementHasATypeOfItsOwn()
    {
        var element = new MapElement(new Literal("k"), new Literal(1));

        // A map element carries its own kind instead of sharing the map expression's.
        Assert.Equal(Nodes.MapElement, element.Type);
        Assert.Equal(Nodes.MapExpression, new MapExpression([element]).Type);
    }
}
