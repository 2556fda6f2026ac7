/*
 * Adds an "is not empty" statement for one property to an untyped IFilter, through eight overloads
 * that differ in three ways: whether the property is named by lambda or by string path, whether
 * options are given, and whether a connector is given. Every overload builds a new IsNotEmpty
 * operation and passes it to filter.Add with an empty value collection. Without a connector the
 * result is the connection, so the caller must pick And() or Or() before adding the next
 * statement. With a connector the result is the filter again.
 */
namespace GaltaZa.ExpressionBuilder.Operations
{
    using System;
    using System.Linq.Expressions;

    using GaltaZa.ExpressionBuilder.Api;

    public static class IFilterIsNotEmptyExtensions
    {
        public static IFilter IsNotEmpty<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector)
            where TClass : class
        {
            // The connector is chosen after Add returns: Connector.And calls And(), and every
            // other value, including an undefined enum value, calls Or().
            IFilterConnection conn = filter.Add(propertyExpression, new IsNotEmpty(), [], options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IFilterConnection IsNotEmpty<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options);
        }

        public static IFilterConnection IsNotEmpty<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options: null);
        }

        public static IFilter IsNotEmpty<TClass, TPropertyType>(this IFilter filter, Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector)
            where TClass : class
        {
            // Unlike the overload that also takes options, this one hands the connector to Add
            // instead of calling And() or Or() itself.
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options: null, connector);
        }

        public static IFilter IsNotEmpty(this IFilter filter, string propertyExpression, IFilterStatementOptions? options, Connector connector)
        {
            // A string path gives no property type to infer, so Add is called with object as its
            // type argument.
            IFilterConnection conn = filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IFilterConnection IsNotEmpty(this IFilter filter, string propertyExpression, IFilterStatementOptions? options)
        {
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options);
        }

        public static IFilterConnection IsNotEmpty(this IFilter filter, string propertyExpression)
        {
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options: null);
        }

        public static IFilter IsNotEmpty(this IFilter filter, string propertyExpression, Connector connector)
        {
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options: null, connector);
        }
    }
}
