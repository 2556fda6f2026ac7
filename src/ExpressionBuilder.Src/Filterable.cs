/*
 * Untyped counterpart of Filterable<TClass>, for a non-generic sequence whose element type is
 * given at run time. The built lambda is compiled to a plain Delegate, so each item is tested by a
 * late-bound call whose boxed result is unboxed to bool.
 */
using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
/// <summary>Enumerates the items of <paramref name="source"/>, all of <paramref name="type"/>, that pass the filter.</summary>
public class Filterable(IEnumerable source, Type type) : FilterBase<Filterable>(type), Api.IFilterable, Api.IFilterableConnection, IEnumerable
{
    public Api.IFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        where TClass : class
        => AddStatement(propertyExpression, operation, values, options);
    public Api.IFilterable Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        where TClass : class
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    public Api.IFilterableConnection Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => AddStatement(propertyExpression, operation, values, options);
    public Api.IFilterable Add<TPropertyType>(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options, Connector connector)
        => AddStatement(propertyExpression, operation, values, options).Connect(connector);
    public Api.IFilterable And() => Connect(Connector.And);
    public Api.IFilterable Or() => Connect(Connector.Or);

    public IEnumerator GetEnumerator()
    {
        // Built and compiled once per GetEnumerator call, before any item is read, so later
        // statements count only in later enumerations.
        var test = BuildExpression().Compile();
        // Cast<object> lets Where run over the non-generic source; DynamicInvoke fails on an item
        // that is not of the given type.
        return source.Cast<object>().Where(item => (bool)test.DynamicInvoke(item)!).GetEnumerator();
    }
}
