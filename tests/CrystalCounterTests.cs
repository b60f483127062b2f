/*
 * Checks the shared static crystal counter with xUnit, asserting expected results relative to
 * values read before each action, since state carries over between tests.
 */
using Xunit;
using static CrystalCounter;

public class CrystalCounterTests
{
    int changes;
    /// <summary>
    /// Each test instance subscribes its own handler, so changes counts only events raised during
    /// that test.
    /// </summary>
    public CrystalCounterTests() { Changed += () => changes++; }

    [Fact]
    public void LiveCrystalCountsOnce()
    {
        var c = new Crystal();
        int total = Total;
        Register(c); Register(c);
        // The second Register of the same crystal is expected to leave Total and changes
        // unchanged.
        Assert.Equal((total + 1, 1), (Total, changes));
        Unregister(c); Unregister(c);
        Assert.Equal((total, 2), (Total, changes));
    }

    [Fact]
    public void CollectKeepsTotal()
    {
        var c = new Crystal();
        Register(c);
        var want = (Count + 1, Total);
        Collect(c);
        Assert.Equal(want, (Count, Total));
    }

    [Fact]
    public void SoulsBankABonus()
    {
        ResetCollected();
        int total = Total;
        for (int i = 0; i < 3; i++) AddSoul();
        // The third soul banks one bonus: Souls returns to 0, Count becomes 1, Total stays.
        Assert.Equal((1, 0, 1, total), (Bonus, Souls, Count, Total));
        AddSoul();
        Assert.Equal(1, Souls);
    }

    [Fact]
    public void ResetStartsFreshRun()
    {
        for (int i = 0; i < 4; i++) AddSoul();
        // Cleared so the assertion counts only the single change expected from ResetCollected.
        changes = 0;
        ResetCollected();
        Assert.Equal((0, 0, 0, 1), (Count, Bonus, Souls, changes));
    }
}
