/*
 * A member-expression variant that passes true as the third base argument, where
 * AttributeMemberExpression passes false.
 */
namespace Esprima.Ast;

public sealed class ObjectSelectorMemberExpression : MemberExpression
{
    public ObjectSelectorMemberExpression(
        Expression obj,
        Expression property,
        bool optional)
        :
        base(obj, property, true, optional)
    {
    }

    protected override MemberExpression Rewrite(Expression @object, Expression property)
    {
        // Keeps Optional; the true flag stays fixed.
        return new ObjectSelectorMemberExpression(@object, property, Optional);
    }
}
