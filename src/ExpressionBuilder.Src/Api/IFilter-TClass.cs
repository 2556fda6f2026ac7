/*
 * Declares the typed fluent contract of a filter. An Add without a connector returns the
 * connection side, whose And or Or leads back to the filter side for the next Add. An Add given a
 * connector does both steps in one call.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;
public interface IFilter<TClass> where TClass : class
{
    IFilterConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options);
    IFilter<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector);
    /// <summary>
    /// Names the member as a property or field, dotted for a nested path.
    /// </summary>
    IFilterConnection<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options);
    IFilter<TClass> Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector);
}
public interface IFilterConnection<TClass> where TClass : class
{
    IFilter<TClass> And();
    IFilter<TClass> Or();
}
