using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Operations;
/// <summary>member != null &amp;&amp; member != ""; a string of spaces is not empty.</summary>
public class IsNotEmpty : Api.IOperation
{
    /// <summary>
    /// Null differs from the empty string, so without the null test null would pass. Strings
    /// compare by value through string's operator.
    /// </summary>
    public Expression GetExpression(Expression member, object[] values, Api.IFilterStatementOptions? options)
        => Expression.AndAlso
        (
            Expression.NotEqual(member, Expression.Constant(null, member.Type)),
            Expression.NotEqual(member, Expression.Constant(string.Empty))
        );
}
