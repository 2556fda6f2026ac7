using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;
/// <summary>
/// The returned expression must be bool-typed, because filters join the results with AndAlso or
/// OrElse.
/// </summary>
public interface IOperation
{
    /// <summary>The boolean test of the member.</summary>
    Expression GetExpression(Expression member, object[] values, IFilterStatementOptions? options);
}
