/*
 * Adds an IsNotEmpty condition to a typed IFilter<TClass> chain, for a property given either as a
 * lambda or as a string path. Every overload calls filter.Add with a new Operations.IsNotEmpty
 * instance and an empty value list, because this check takes no operand. Overloads without a
 * connector return the IFilterConnection<TClass>, and the caller then picks And() or Or().
 * Overloads with a connector end the statement themselves and return the filter for the next
 * condition. Options are passed as null when the caller supplies none.
 */
using System;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
public static class IFilter_TClass_IsNotEmptyExtensions
{
    /// <summary>
    /// The switch sends Or to Or() and sends And, or any other value including an undefined cast,
    /// to And(). So the caller gets back an IFilter&lt;TClass&gt; whichever connector is passed.
    /// </summary>
    public static Api.IFilter<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilter<TClass> filter,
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
    /// Same statement without a connector, so the caller must end it with And() or Or() on the
    /// returned connection before adding another condition.
    /// </summary>
    public static Api.IFilterConnection<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilter<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression,
            Api.IFilterStatementOptions options
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], options);
    public static Api.IFilterConnection<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilter<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], null);
    /// <summary>
    /// Unlike the options-and-connector form, this one does not resolve the connector with a
    /// switch. It hands the connector to the five-argument Add and leaves options null.
    /// </summary>
    public static Api.IFilter<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilter<TClass> filter,
            Expression<Func<TClass, TPropertyType>> propertyExpression,
            Connector connector
        ) where TClass : class
        => filter.Add(propertyExpression, new Operations.IsNotEmpty(), [], null, connector);
    /// <summary>
    /// No argument mentions TPropertyType, so C# cannot infer it from a string path. Callers must
    /// write both type arguments, for example IsNotEmpty&lt;Customer, string&gt;("Name", options,
    /// Connector.Or). The type goes on to Add&lt;TPropertyType&gt;.
    /// </summary>
    public static Api.IFilter<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilter<TClass> filter,
            string propertyExpression,
            Api.IFilterStatementOptions options,
            Connector connector
        ) where TClass : class => connector switch
        {
            Connector.And => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], options).And(),
            Connector.Or => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], options).Or(),
            _ => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], options).And()
        };
    public static Api.IFilterConnection<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilter<TClass> filter,
            string propertyExpression,
            Api.IFilterStatementOptions options
        ) where TClass : class
        => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], options);
    /// <summary>
    /// String-path form with null options that returns the connection unfinished.
    /// </summary>
    public static Api.IFilterConnection<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilter<TClass> filter,
            string propertyExpression
        ) where TClass : class
        => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], null);
    /// <summary>
    /// The connector goes to the five-argument Add&lt;TPropertyType&gt; instead of a local switch.
    /// </summary>
    public static Api.IFilter<TClass> IsNotEmpty<TClass, TPropertyType>
        (
            this Api.IFilter<TClass> filter,
            string propertyExpression,
            Connector connector
        ) where TClass : class
        => filter.Add<TPropertyType>(propertyExpression, new Operations.IsNotEmpty(), [], null, connector);
}
