/*
 * Checks that a two-character Item.Password throws ArgumentException, while a three-character one
 * is kept unchanged.
 */
using System;
using Xunit;

namespace demo4_true.Tests;

public class ItemTests
{
    [Fact]
    public void RefusesAPasswordShorterThanThreeSymbols()
    {
        Assert.Throws<ArgumentException>(() => new Item { Password = "ab" });
        Assert.Equal("abc", new Item { Password = "abc" }.Password);
    }
}
