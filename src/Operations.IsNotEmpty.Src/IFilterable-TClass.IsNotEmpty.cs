/*
 * Adds an IsNotEmpty condition to an IFilterable<TClass> chain, naming the property by a lambda or
 * by a string path. Each overload records a new Operations.IsNotEmpty with an empty value list,
 * since nothing is compared against. Overloads given a connector return the IFilterable<TClass>
 * ready for the next condition. The others return an IFilterableConnection<TClass>, on which And()
 * or Or() must follow. TClass comes from the receiver. TPropertyType comes from the lambda, or,
 * for string paths, from an explicit type argument.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
public static class IFilterable_TClass_IsNotEmptyExtensions
{
    /// <summary>
    /// Any connector other than Or, including an undefined cast value, resolves to And(), so an
    /// unexpected connector still yields a usable IFilterable&lt;TClass&gt;.
    /// </summary>
    public static Api.IFilterable<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression,
            Api.IFilterStatementOptions options,
            Connector connector
        ) where TClass : class => connector switch
        {
            Connector.And => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options).And(),
            Connector.Or => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options).Or(),
            _ => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options).And()
        };
    /// <summary>
    /// Options without a connector: the connection is returned, and the caller chooses how the next
    /// statement joins.
    /// </summary>
    public static Api.IFilterableConnection<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression,
            Api.IFilterStatementOptions options
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options);
    public static Api.IFilterableConnection<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], null);
    /// <summary>
    /// Here the connector is passed into the five-argument Add rather than applied by a switch.
    /// Options remain null.
    /// </summary>
    public static Api.IFilterable<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression,
            Connector connector
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], null, connector);
    /// <summary>
    /// TPropertyType cannot be inferred from a string, so both type arguments must be written, as
    /// in IsNotEmpty&lt;Customer, string&gt;("Name", options, Connector.And). The type goes on to
    /// Add&lt;TPropertyType&gt;.
    /// </summary>
    public static Api.IFilterable<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable<TClass> filter,
            string propertyExpression,
            Api.IFilterStatementOptions options,
            Connector connector
        ) where TClass : class => connector switch
        {
            Connector.And => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], options).And(),
            Connector.Or => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], options).Or(),
            _ => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], options).And()
        };
    public static Api.IFilterableConnection<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable<TClass> filter,
            string propertyExpression,
            Api.IFilterStatementOptions options
        ) where TClass : class
        => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], options);
    /// <summary>
    /// Minimal string form with null options. The connection still needs And() or Or().
    /// </summary>
    public static Api.IFilterableConnection<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable<TClass> filter,
            string propertyExpression
        ) where TClass : class
        => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], null);
    /// <summary>
    /// The connector goes to the five-argument Add&lt;TPropertyType&gt;, with null options.
    /// </summary>
    public static Api.IFilterable<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilterable<TClass> filter,
            string propertyExpression,
            Connector connector
        ) where TClass : class
        => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], null, connector);
}
