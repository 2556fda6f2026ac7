/*
 * Keeps a filter as statements, each a member expression over one shared parameter, together with
 * an operation, its values, its options and a connector. Subclasses call AddStatement and then,
 * optionally, Connect. BuildExpression asks each operation for its test only when it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GaltaZa.ExpressionBuilder;
/// <summary>The statements of a filter over <paramref name="type"/>, in the order added, and the connectors between them.</summary>
public abstract class FilterBase<TFilter>(Type type) where TFilter : FilterBase<TFilter>
{
    private readonly ParameterExpression parameter = Expression.Parameter(type, "x");
    private readonly List<Statement> statements = [];

    /// <summary>
    /// Rewrites the lambda's body onto the shared parameter, so tests from separate lambdas meet in
    /// one lambda; only the lambda's first parameter is replaced.
    /// </summary>
    protected TFilter AddStatement(LambdaExpression propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => Append(new ParameterReplacer(propertyExpression.Parameters[0], parameter).Visit(propertyExpression.Body), operation, values, options);

    /// <summary>
    /// Folds a dotted path into member access, so "Address.City" becomes x.Address.City. An unknown
    /// name makes Expression.PropertyOrField throw ArgumentException.
    /// </summary>
    protected TFilter AddStatement(string propertyExpression, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
        => Append(propertyExpression.Split('.').Aggregate<string, Expression>(parameter, Expression.PropertyOrField), operation, values, options);

    /// <summary>Joins the last statement to the next one.</summary>
    protected TFilter Connect(Connector connector)
    {
        // Records are immutable, so the last entry is swapped for a copy with the new connector;
        // with no statements this throws.
        statements[^1] = statements[^1] with { Connector = connector };
        return (TFilter)this;
    }

    /// <summary>The statements joined left to right; with none, x => true.</summary>
    public LambdaExpression BuildExpression()
    {
        Expression? body = null;
        var connector = Connector.And;
        foreach (var statement in statements)
        {
            var test = statement.Operation.GetExpression(statement.Member, statement.Values, statement.Options);
            // Each step wraps the whole body so far, with no precedence: A, Or, B, And, C gives (A
            // || B) && C. The last statement's connector is never used.
            body = body is null ? test : connector == Connector.Or ? Expression.OrElse(body, test) : Expression.AndAlso(body, test);
            connector = statement.Connector;
        }
        return Expression.Lambda(body ?? Expression.Constant(true), parameter);
    }

    private TFilter Append(Expression member, Api.IOperation operation, object[] values, Api.IFilterStatementOptions? options)
    {
        statements.Add(new Statement(member, operation, values, options));
        return (TFilter)this;
    }

    /// <summary>
    /// Connector defaults to And, so a statement added without Connect joins the next with AndAlso.
    /// </summary>
    private sealed record Statement(Expression Member, Api.IOperation Operation, object[] Values, Api.IFilterStatementOptions? Options, Connector Connector = Connector.And);

    private sealed class ParameterReplacer(ParameterExpression from, ParameterExpression to) : ExpressionVisitor
    {
        protected override Expression VisitParameter(ParameterExpression node) => node == from ? to : node;
    }
}
