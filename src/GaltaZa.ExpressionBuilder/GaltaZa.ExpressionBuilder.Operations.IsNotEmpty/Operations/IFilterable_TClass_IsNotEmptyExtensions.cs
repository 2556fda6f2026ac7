/*
 * The typed counterpart of the IFilterable extensions: every IsNotEmpty overload takes and returns
 * IFilterable<TClass> or IFilterableConnection<TClass>, so the entity type carries through a chain
 * of statements. Each one adds a new IsNotEmpty operation through filter.Add with an empty value
 * collection and the options given, or null. The four overloads with a Connector end the statement
 * and return the filterable. The four without one return the connection, which needs And() or Or()
 * before the next statement. String paths require the caller to supply TPropertyType explicitly.
 */
namespace GaltaZa.ExpressionBuilder.Operations
{
    using System;
    using System.Linq.Expressions;

    using GaltaZa.ExpressionBuilder.Api;

    public static class IFilterable_TClass_IsNotEmptyExtensions
    {
        public static IFilterable<TClass> IsNotEmpty<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector)
            where TClass : class
        {
            // Connector.And maps to And(); every other value, including one outside the enum's
            // named members, maps to Or().
            IFilterableConnection<TClass> conn = filter.Add(propertyExpression, new IsNotEmpty(), [], options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IFilterableConnection<TClass> IsNotEmpty<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options);
        }

        public static IFilterableConnection<TClass> IsNotEmpty<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options: null);
        }

        public static IFilterable<TClass> IsNotEmpty<TClass, TPropertyType>(this IFilterable<TClass> filter, Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector)
            where TClass : class
        {
            // This overload forwards the connector to Add instead of choosing And() or Or() on the
            // result itself.
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options: null, connector);
        }

        public static IFilterable<TClass> IsNotEmpty<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, IFilterStatementOptions? options, Connector connector)
            where TClass : class
        {
            // TPropertyType cannot be inferred from a string, so the explicitly supplied type is
            // passed on as Add's type argument instead of object.
            IFilterableConnection<TClass> conn = filter.Add<TPropertyType>(propertyExpression, new IsNotEmpty(), [], options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IFilterableConnection<TClass> IsNotEmpty<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, IFilterStatementOptions? options)
            where TClass : class
        {
            return filter.Add<TPropertyType>(propertyExpression, new IsNotEmpty(), [], options);
        }

        public static IFilterableConnection<TClass> IsNotEmpty<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression)
            where TClass : class
        {
            return filter.Add<TPropertyType>(propertyExpression, new IsNotEmpty(), [], options: null);
        }

        public static IFilterable<TClass> IsNotEmpty<TClass, TPropertyType>(this IFilterable<TClass> filter, string propertyExpression, Connector connector)
            where TClass : class
        {
            return filter.Add<TPropertyType>(propertyExpression, new IsNotEmpty(), [], options: null, connector);
        }
    }
}
