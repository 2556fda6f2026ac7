/*
 * Declares the fluent contract for a typed filterable sequence. Add returns the connection side,
 * and its And or Or return the filterable, so statements and connectors alternate unless Add
 * receives the connector directly.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;
public interface IFilterable<TClass> where TClass : class
{
    IFilterableConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options);
    /// <summary>
    /// The connector joins this statement to the one added after it.
    /// </summary>
    IFilterable<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector);
    IFilterableConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options);
    IFilterable<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector);
}
public interface IFilterableConnection<TClass> where TClass : class
{
    IFilterable<TClass> And();
    IFilterable<TClass> Or();
}
