/*
 * Filters four sample contacts and prints each one that passes.
 */
using System;
using System.Linq;
using GaltaZa.ExpressionBuilder;

Contact[] contacts =
[
    new("Ann", "ann@example.org", null),
    new("Bob", "", null),
    new(null, null, "555-0100"),
    new("Dee", null, null),
];

// Name and e-mail given, or else a phone number.
var filter = new Filter<Contact>();
// Connectors join left to right, giving (Name and Email) or Phone, so Ann and the phone-only
// contact pass.
filter.IsNotEmpty(c => c.Name).And().IsNotEmpty(c => c.Email).Or().IsNotEmpty<Contact, string?>("Phone");

foreach (var contact in contacts.AsQueryable().Where(filter))
    Console.WriteLine(contact);

public record Contact(string? Name, string? Email, string? Phone);
