/*
 * Shared test data: four people whose Name, Email and Nick are by turns null, empty, blank or
 * filled, with no Address set.
 */
namespace GaltaZa.ExpressionBuilder.Tests;
public record Address(string? City);
public record Person(string Id, string? Name, string? Email, string? Nick, Address? Address = null);

public static class People
{
    public static readonly Person[] All =
    [
        new("ann", "Ann", "ann@example.org", null),
        new("bob", "Bob", "", null),
        new("cid", null, "cid@example.org", "Cid"),
        new("dee", "", null, "  "),
    ];
}
