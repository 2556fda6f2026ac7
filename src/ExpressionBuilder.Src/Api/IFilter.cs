/*
 * The same two-sided fluent contract, for a filter whose class is known only at run time, so each
 * lambda-form Add names TClass itself.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;
public interface IFilter
{
    IFilterConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options) where TClass : class;
    IFilter Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector) where TClass : class;
    /// <summary>
    /// The string form needs no TClass, because the path is resolved against the filter's own type.
    /// </summary>
    IFilterConnection Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options);
    IFilter Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector);
}
public interface IFilterConnection
{
    IFilter And();
    IFilter Or();
}
