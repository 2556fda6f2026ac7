/*
 * Declares the fluent contract for a filter laid over a queryable source. Add without a connector
 * returns IQueryFilterableConnection, whose And and Or return IQueryFilterable for the next Add.
 * The overloads that take a connector return IQueryFilterable at once.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;
public interface IQueryFilterable
{
    IQueryFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options) where TClass : class;
    /// <summary>
    /// TClass only types the lambda; its parameter is rebound to one of the source's element type.
    /// </summary>
    IQueryFilterable Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector) where TClass : class;
    IQueryFilterableConnection Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options);
    IQueryFilterable Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector);
}
public interface IQueryFilterableConnection
{
    IQueryFilterable And();
    IQueryFilterable Or();
}
