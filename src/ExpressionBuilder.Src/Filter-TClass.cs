/*
 * Gives a filter over a compile-time class its fluent surface on FilterBase. Each Add stores a
 * statement and returns this same object as its connection side. And or Or set the connector on
 * the last statement and hand the object back as the filter side.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
/// <summary>A filter over TClass; converts to Expression&lt;Func&lt;TClass, bool&gt;&gt; for Queryable.Where.</summary>
public class Filter<TClass>() : FilterBase<Filter<TClass>>(typeof(TClass)), Api.IFilter<TClass>, Api.IFilterConnection<TClass>
    where TClass : class
{
    public Api.IFilterConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => AddStatement(propertyExpression, operation, values, options);
    /// <summary>
    /// The connector given here joins this statement to the next Add, not to the previous one.
    /// </summary>
    public Api.IFilter<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    public Api.IFilterConnection<TClass> Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => AddStatement(propertyExpression, operation, values, options);
    public Api.IFilter<TClass> Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    /// <summary>
    /// Calling And or Or before any Add throws, since Connect indexes the last statement.
    /// </summary>
    public Api.IFilter<TClass> And() => Connect(Connector.And);
    public Api.IFilter<TClass> Or() => Connect(Connector.Or);

    /// <summary>
    /// Rebuilds the lambda on every conversion, so later statements show up in later conversions.
    /// The cast holds when each operation yields a bool test.
    /// </summary>
    public static implicit operator Expression<Func<TClass, bool>>(Filter<TClass> filter)
        => (Expression<Func<TClass, bool>>)filter.BuildExpression();
}
