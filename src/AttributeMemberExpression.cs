namespace Esprima.Ast;

/// <summary>
/// This type of member expression cannot have its @object property evaluated, as it should provide a whole
/// expression to its property. @property property is an expression only.
/// </summary>
public sealed class AttributeMemberExpression : MemberExpression
{
    /// <summary>
    /// Passes false as the third base argument, the value that tells this node apart from
    /// ObjectSelectorMemberExpression, which passes true.
    /// </summary>
    public AttributeMemberExpression(
        Expression obj,
        Expression property,
        bool optional)
        :
        base(obj, property, false, optional)
    {
    }

    /// <summary>
    /// Rebuilds as the same subclass and carries Optional over, so a rewrite keeps both the member
    /// kind and optional access.
    /// </summary>
    protected override MemberExpression Rewrite(Expression @object, Expression property)
    {
        return new AttributeMemberExpression(@object, property, Optional);
    }
}
