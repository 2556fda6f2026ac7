/*
 * Gives the untyped IFilterable the same eight IsNotEmpty overloads as IFilter, returning
 * IFilterable and IFilterableConnection in place of the filter types. Each overload constructs a
 * new IsNotEmpty operation and hands it to filter.Add along with an empty value collection and the
 * options, which are null where the overload takes none. A call without a connector returns an
 * IFilterableConnection that still needs And() or Or(). A call with a connector returns the
 * IFilterable, so the next condition can follow directly.
 */
namespace GaltaZa.ExpressionBuilder.Operations
{
    using System;
    using System.Linq.Expressions;

    using GaltaZa.ExpressionBuilder.Api;

    public static class IFilterableIsNotEmptyExtensions
    {
        public static IFilterable IsNotEmpty<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options, Connector connector)
            where TClass : class
        {
            // The ternary treats only Connector.And as And; any other connector value joins with
            // Or().
            IFilterableConnection conn = filter.Add(propertyExpression, new IsNotEmpty(), [], options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IFilterableConnection IsNotEmpty<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, IFilterStatementOptions? options)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options);
        }

        public static IFilterableConnection IsNotEmpty<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options: null);
        }

        public static IFilterable IsNotEmpty<TClass, TPropertyType>(this IFilterable filter, Expression<Func<TClass, TPropertyType>> propertyExpression, Connector connector)
            where TClass : class
        {
            return filter.Add(propertyExpression, new IsNotEmpty(), [], options: null, connector);
        }

        /// <summary>
        /// With a string path there is no lambda to supply the property type, so object is used as
        /// Add's type argument.
        /// </summary>
        public static IFilterable IsNotEmpty(this IFilterable filter, string propertyExpression, IFilterStatementOptions? options, Connector connector)
        {
            IFilterableConnection conn = filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options);
            return connector == Connector.And ? conn.And() : conn.Or();
        }

        public static IFilterableConnection IsNotEmpty(this IFilterable filter, string propertyExpression, IFilterStatementOptions? options)
        {
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options);
        }

        public static IFilterableConnection IsNotEmpty(this IFilterable filter, string propertyExpression)
        {
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options: null);
        }

        public static IFilterable IsNotEmpty(this IFilterable filter, string propertyExpression, Connector connector)
        {
            // The connector is passed to Add here, not applied afterwards as in the overload that
            // also takes options.
            return filter.Add<object>(propertyExpression, new IsNotEmpty(), [], options: null, connector);
        }
    }
}
