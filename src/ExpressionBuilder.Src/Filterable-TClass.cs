/*
 * Lays the fluent filter over an in-memory sequence of a known class. Add, And and Or build up
 * statements. Each enumeration builds and compiles the lambda afresh and applies Enumerable.Where
 * to the source, so it sees statements added since and the source's current contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
/// <summary>Enumerates the items of <paramref name="source"/> that pass the filter.</summary>
public class Filterable<TClass>(IEnumerable<TClass> source) : FilterBase<Filterable<TClass>>(typeof(TClass)), Api.IFilterable<TClass>, Api.IFilterableConnection<TClass>, IEnumerable<TClass>
    where TClass : class
{
    public Api.IFilterableConnection<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => AddStatement(propertyExpression, operation, values, options);
    /// <summary>
    /// Adds and connects in one call, returning the filterable side for the next Add.
    /// </summary>
    public Api.IFilterable<TClass> Add<TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    public Api.IFilterableConnection<TClass> Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => AddStatement(propertyExpression, operation, values, options);
    public Api.IFilterable<TClass> Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    public Api.IFilterable<TClass> And() => Connect(Connector.And);
    public Api.IFilterable<TClass> Or() => Connect(Connector.Or);

    /// <summary>
    /// Compiles once per call, before any item is read; an empty filter compiles to x =&gt; true
    /// and yields every item.
    /// </summary>
    public IEnumerator<TClass> GetEnumerator()
        => source.Where(((Expression<Func<TClass, bool>>)BuildExpression()).Compile()).GetEnumerator();
    /// <summary>
    /// Non-generic enumeration goes through the same filtered enumerator.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
