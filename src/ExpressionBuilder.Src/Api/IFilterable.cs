/*
 * Runtime-typed form of the filterable contract: lambda-form Adds carry their own TClass, and the
 * connection side's And and Or lead back to another Add.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder.Api;
public interface IFilterable
{
    IFilterableConnection Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options) where TClass : class;
    IFilterable Add<TClass, TPropertyType>(Expression<Func<TClass, TPropertyType>> propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector) where TClass : class;
    /// <summary>
    /// The plain or dotted name resolves against the type the filterable was built with.
    /// </summary>
    IFilterableConnection Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options);
    IFilterable Add<TPropertyType>(string propertyExpression, IOperation operation, object[] values, IFilterStatementOptions? options, Connector connector);
}
public interface IFilterableConnection
{
    IFilterable And();
    IFilterable Or();
}
