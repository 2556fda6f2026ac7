/*
 * Fluent filter over a type given at run time, with the same Add, And and Or flow as
 * Filter<TClass>. Callers compile or cast the untyped LambdaExpression themselves.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
/// <summary>A filter over <paramref name="type"/>; BuildExpression() gives its lambda.</summary>
public class Filter(Type type) : FilterBase<Filter>(type), Api.IFilter, Api.IFilterConnection
{
    /// <summary>
    /// TClass only types the lambda; its parameter is swapped for the filter's parameter of the
    /// constructor's type.
    /// </summary>
    public Api.IFilterConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        where TClass : class
        => AddStatement(propertyExpression, operation, values, options);
    public Api.IFilter Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        where TClass : class
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    /// <summary>
    /// TPropertyType goes unused here; the member's type comes from resolving the path.
    /// </summary>
    public Api.IFilterConnection Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => AddStatement(propertyExpression, operation, values, options);
    public Api.IFilter Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    public Api.IFilter And() => Connect(Connector.And);
    public Api.IFilter Or() => Connect(Connector.Or);
}
