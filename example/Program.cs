// A level spawns its crystals; the HUD prints each change.
CrystalCounter.Changed += () => System.Console.WriteLine(
    $"Count {CrystalCounter.Count}, Total {CrystalCounter.Total}, Souls {CrystalCounter.Souls}");
var crystals = new[] { new Crystal(), new Crystal(), new Crystal() };
foreach (var c in crystals) CrystalCounter.Register(c);
CrystalCounter.Collect(crystals[0]);
for (int i = 0; i < 3; i++) CrystalCounter.AddSoul();
CrystalCounter.ResetCollected();
