/// <summary>
/// Tracks a run's crystals: registered crystals sit in a live set until collected, every third soul
/// shard becomes a bonus crystal, and each change raises Changed.
/// </summary>
public static class CrystalCounter
{
    static readonly System.Collections.Generic.HashSet<Crystal> live
        = new System.Collections.Generic.HashSet<Crystal>();
    public const int SoulsPerCrystal = 3;

    public static int Count { get; private set; }   // collected this run
    public static int Bonus { get; private set; }   // collected as souls
    /// <summary>
    /// Collecting or converting souls leaves this unchanged: with 5 live, collecting 2 gives
    /// 3+2-0=5.
    /// </summary>
    public static int Total { get { return live.Count + Count - Bonus; } }
    public static int Souls { get; private set; }   // soul shards banked this run

    public static event System.Action Changed;

    /// <summary>
    /// Changed fires only when the set really changes, so a duplicate register stays silent.
    /// </summary>
    public static void Register(Crystal c) { if (live.Add(c))    Changed?.Invoke(); }
    public static void Unregister(Crystal c) { if (live.Remove(c)) Changed?.Invoke(); }

    // Fresh run: crystals respawned, so nothing is banked.
    public static void ResetCollected()
    {
        Count = 0; Bonus = 0; Souls = 0; Changed?.Invoke();
    }

    public static void AddSoul()
    {
        Souls++;
        // The new crystal counts in both Count and Bonus, so Total holds.
        if (Souls >= SoulsPerCrystal) { Souls -= SoulsPerCrystal; Count++; Bonus++; }
        Changed?.Invoke();
    }

    public static void Collect(Crystal c)
    {
        live.Remove(c);
        Count++;
        Changed?.Invoke();
    }
}
