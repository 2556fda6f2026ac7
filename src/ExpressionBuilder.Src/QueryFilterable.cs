/*
 * Wraps an IQueryable so the filter becomes part of its query instead of running in memory. The
 * parameter takes its type from the source's ElementType. Expression is rebuilt from the current
 * statements on every read.
 */
using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
/// <summary><paramref name="source"/> with Queryable.Where of the filter, run by the source's own provider.</summary>
public class QueryFilterable(IQueryable source) : FilterBase<QueryFilterable>(source.ElementType), Api.IQueryFilterable, Api.IQueryFilterableConnection, IQueryable
{
    public Api.IQueryFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        where TClass : class
        => AddStatement(propertyExpression, operation, values, options);
    public Api.IQueryFilterable Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        where TClass : class
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    public Api.IQueryFilterableConnection Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => AddStatement(propertyExpression, operation, values, options);
    public Api.IQueryFilterable Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    public Api.IQueryFilterable And() => Connect(Connector.And);
    public Api.IQueryFilterable Or() => Connect(Connector.Or);

    public Type ElementType => source.ElementType;
    public Expression Expression
        => Expression.Call(typeof(Queryable), nameof(Queryable.Where), [source.ElementType], source.Expression, Expression.Quote(BuildExpression()));
    /// <summary>
    /// LINQ operators on this object, such as Cast, wrap Expression and send it to this provider,
    /// so they include the Where.
    /// </summary>
    public IQueryProvider Provider => source.Provider;
    /// <summary>
    /// CreateQuery returns a non-generic IQueryable over the freshly built expression.
    /// </summary>
    public IEnumerator GetEnumerator() => Provider.CreateQuery(Expression).GetEnumerator();
}
