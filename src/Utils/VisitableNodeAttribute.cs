namespace Esprima.Utils;

/// <summary>
/// Marks a node class and names, in walk order, the properties that hold its children.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class VisitableNodeAttribute : Attribute
{
    public string[] ChildProperties { get; set; } = Array.Empty<string>();
}
