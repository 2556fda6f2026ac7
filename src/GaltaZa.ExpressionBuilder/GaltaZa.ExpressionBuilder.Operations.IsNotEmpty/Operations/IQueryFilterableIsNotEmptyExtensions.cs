/*
 * Supplies the IsNotEmpty overloads for an untyped IQueryFilterable in the same eight shapes used
 * for the other filter interfaces: lambda or string path, with or without options, with or without
 * a connector. All of them create a new IsNotEmpty operation and pass it to filter.Add with an
 * empty value collection and the options, or null where none are taken. Without a connector the
 * caller gets an IQueryFilterableConnection and must call And() or Or() next. With a connector the
 * IQueryFilterable itself comes back for further statements.
 */
namespace GaltaZa.ExpressionBuilder.Operations
{
    using System;
    using System.Linq.Expressions;

    using GaltaZa.ExpressionBuilder.Api;

    public static class IQueryFilterableIsNotEmptyExtensions
    {
        public static IQueryFilterable IsNotEmpty<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector)
            where TClass : class
        {
            // Only Connector.And selects And(); any other value, even an undefined one, selects
            // Or().
            IQueryFilterableConnection conn = filter.Add(propertyExpression, new IsNotEmpty(), [], options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IQueryFilterableConnection IsNotEmpty<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options);
        }

        public static IQueryFilterableConnection IsNotEmpty<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options: null);
        }

        public static IQueryFilterable IsNotEmpty<TClass, TPropertyType>(this IQueryFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options: null, connector);
        }

        /// <summary>
        /// The string path carries no static type, so Add is called with object as the property
        /// type.
        /// </summary>
        public static IQueryFilterable IsNotEmpty(this IQueryFilterable filter, string propertyExpression, IFilterStatementOptions? options, Connector connector)
        {
            IQueryFilterableConnection conn = filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IQueryFilterableConnection IsNotEmpty(this IQueryFilterable filter, string propertyExpression, IFilterStatementOptions? options)
        {
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options);
        }

        public static IQueryFilterableConnection IsNotEmpty(this IQueryFilterable filter, string propertyExpression)
        {
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options: null);
        }

        public static IQueryFilterable IsNotEmpty(this IQueryFilterable filter, string propertyExpression, Connector connector)
        {
            // The connector is forwarded into Add here, unlike the options overload, which applies
            // it after Add returns.
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options: null, connector);
        }
    }
}
