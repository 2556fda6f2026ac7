/*
 * Chooses how a statement joins the statement added after it.
 */
namespace GaltaZa.ExpressionBuilder;
public enum Connector
{
    And,
    Or
}
