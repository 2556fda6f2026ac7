namespace GaltaZa.ExpressionBuilder.Api;
/// <summary>Options that a statement hands on to its operation.</summary>
public interface IFilterStatementOptions
{
}
