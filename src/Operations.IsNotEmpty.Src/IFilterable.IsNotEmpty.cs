/*
 * Adds the IsNotEmpty condition to an untyped IFilterable chain. Lambda overloads carry their own
 * TClass and TPropertyType because the receiver has none. String-path overloads use object as the
 * property type when calling Add<object>. Every overload passes a fresh Operations.IsNotEmpty and
 * an empty value list. Overloads with a connector return the IFilterable; overloads without one
 * return an IFilterableConnection, which must be ended with And() or Or().
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
public static class IFilterableIsNotEmptyExtensions
{
    /// <summary>
    /// Inference needs the lambda's parameter type written out; otherwise both type arguments are
    /// supplied by hand. Or chooses Or(), and any other connector value chooses And().
    /// </summary>
    public static Api.IFilterable IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression,
            Api.IFilterStatementOptions options,
            Connector connector
        ) where TClass : class => connector switch
        {
            Connector.And => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options).And(),
            Connector.Or => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options).Or(),
            _ => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options).And()
        };
    public static Api.IFilterableConnection IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression,
            Api.IFilterStatementOptions options
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options);
    /// <summary>
    /// Neither options nor connector is given: options are null, and the connection is left for the
    /// caller to end.
    /// </summary>
    public static Api.IFilterableConnection IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], null);
    /// <summary>
    /// The connector is forwarded to the five-argument Add instead of being switched on here.
    /// </summary>
    public static Api.IFilterable IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression,
            Connector connector
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], null, connector);
    /// <summary>
    /// The property type is unknown, so object is used. A connector that is not Or, whether And or
    /// undefined, results in And().
    /// </summary>
    public static Api.IFilterable IsNotEmpty
        (
            this Api.IFilterable filter,
            string propertyExpression,
            Api.IFilterStatementOptions options,
            Connector connector
        ) => connector switch
        {
            Connector.And => filter.Add<object>(propertyExpression, new Operations.IsNotEmpty(), [], options).And(),
            Connector.Or => filter.Add<object>(propertyExpression, new Operations.IsNotEmpty(), [], options).Or(),
            _ => filter.Add<object>(propertyExpression, new Operations.IsNotEmpty(), [], options).And()
        };
    /// <summary>
    /// Returns the unfinished connection, so the next call must be And() or Or().
    /// </summary>
    public static Api.IFilterableConnection IsNotEmpty
        (
            this Api.IFilterable filter,
            string propertyExpression,
            Api.IFilterStatementOptions options
        )
        => filter.Add<object>(propertyExpression, new Operations.IsNotEmpty(), [], options);
    public static Api.IFilterableConnection IsNotEmpty
        (
            this Api.IFilterable filter,
            string propertyExpression
        )
        => filter.Add<object>(propertyExpression, new Operations.IsNotEmpty(), [], null);
    /// <summary>
    /// Passes the connector and null options to the five-argument Add&lt;object&gt;.
    /// </summary>
    public static Api.IFilterable IsNotEmpty
        (
            this Api.IFilterable filter,
            string propertyExpression,
            Connector connector
        )
        => filter.Add<object>(propertyExpression, new Operations.IsNotEmpty(), [], null, connector);
}
