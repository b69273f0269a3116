using System.Collections.Generic;
using Xunit;

// The stand-in keeps one game's record in static state, so these tests stay in one class and run
// one after another.
public class RMScriptTests
{
  static List<Placement> Placed(string objectName)
  {
    return RandomMap.Placements.FindAll(p => p.Def.Name == objectName);
  }

  [Fact]
  public void MapJobBuildsTheGreekIsles()
  {
    Program.Run("mapSize=Small", "seed=3", "players=4");

    Assert.Equal(438, RandomMap.MapWidth);
    Assert.Equal("Water_Aegean", RandomMap.Water);
    foreach (string name in new[] { "Quest_Area_C", "Quest_Area_D", "Quest_Area_E" })
    {
      Area quest = RandomMap.Areas.Find(a => a.Name == name);
      Assert.Equal("MAP_SPAWN_LIMITER", quest.Parent.Name);
      Assert.InRange(quest.X, 0.2f, 0.8f);
      Assert.InRange(quest.Y, 0.2f, 0.8f);
    }
    // PlaceExternalObjects adds one target for each area with Quest set, in the order the areas
    // were built.
    Assert.Equal(new[] { "Quest_Area_A", "Quest_Area_B", "Quest_Area_C", "Quest_Area_D", "Quest_Area_E" },
      Placed("quest target").ConvertAll(p => p.Where));
    // Counts only areas in the "player" class; CreatePlayerAreas leaves its forest rings out of
    // that class, so 4 players give 4.
    Assert.Equal(4, RandomMap.Areas.FindAll(a => a.Classes.Exists(c => c.Name == "player")).Count);
    Assert.Equal(24, Placed("herd").Count);
    Assert.Equal(4, Placed("nugget").Count);
    Assert.Empty(RandomMap.LegendaryMelee);
    Assert.Equal(1.0f, RandomMap.Status);
  }

  [Theory]
  [InlineData("mapSize=LARGE", 12)]
  [InlineData("mapSize=Huge", 8)]
  public void RegularNuggetsFollowTheMapSizeIgnoringCase(string mapSize, int nuggets)
  {
    // GenerateNuggets compares the size without regard to case, so "LARGE" gives 3 a player (4 x 3
    // = 12), and an unknown size like "Huge" keeps the default of 2 (4 x 2 = 8).
    Program.Run(mapSize, "players=4");

    Assert.Equal(438, RandomMap.MapWidth);
    Assert.Equal(nuggets, Placed("nugget").Count);
  }

  [Theory]
  [InlineData("playerLevel=33", 2, 225.0f, 0.27f)]
  [InlineData("playerLevel=99", 4, 700.0f, 0.70f)]
  [InlineData("playerLevel=5", 0, 150.0f, 0.15f)]
  public void PlayerLevelSetsTheTierAndItsNuggetStrength(string playerLevel, int tier, float hp, float rangedDps)
  {
    Program.Run(playerLevel);

    // The -1 default makes a missing tier fail the assert instead of reading as tier 0.
    Assert.Equal(tier, RandomMap.VariableGet("GT_PlayerTier", -1));
    // The stored value is an object, so this passes only if it is a boxed float equal to hp.
    Assert.Equal(hp, RandomMap.Variables["GT_NuggetHp"]);
    Assert.Equal(rangedDps, RandomMap.Variables["GT_NuggetRangedDps"]);
  }

  [Fact]
  public void LegendaryJobGuardsNuggetsAndArmsPlayerFive()
  {
    Program.Run("IsLEGENDARY=true", "players=5", "seed=3", "civ2=Greeks", "civ5=Persians");

    List<Placement> nuggets = Placed("nugget");
    Assert.Equal(3, nuggets.Count);
    // The guardian is the Mediterranean dangerous type from GetTerrain.
    Assert.All(nuggets, p => Assert.Equal(new[] { "Nugget x1", "Animal_Boar x5" }, p.Def.Items));
    Assert.Equal(new[] { "nuggetNearBaseB", "nuggetAwayFromBaseB", "nuggetsAwayFromWater" },
      RandomMap.Areas.Find(a => a.Name == nuggets[2].Where).Constraints.ConvertAll(c => c.Name));
    // No area in the "regular nuggets" class means GenerateNuggets did not run in this job.
    Assert.DoesNotContain(RandomMap.Areas, a => a.Classes.Exists(c => c.Name == "regular nuggets"));

    Assert.Equal(new[] { 2, 4, 5 }, new List<int>(RandomMap.LegendaryMelee.Keys));
    Assert.Equal(new[] { "Gr_Inf_Hoplite", "Gr_Inf_Swordsman", "Npc_Inf_Bandit", "Gr_Inf_Clubman", "Npc_BanditLeader_01" },
      RandomMap.LegendaryMelee[5]);
    // Player 4 gets the default Greeks; the Oracle is a priest and is left out, which leaves the
    // archer and the ballista.
    Assert.Equal(new[] { "Gr_Arc_Archer", "Gr_Sie_Ballista" }, RandomMap.LegendaryRanged[4]);

    foreach (string questArea in new[] { "Quest_Area_A", "Quest_Area_B" })
    {
      Placement fortress = Placed("fortress").Find(p => p.Where == questArea);
      Assert.Equal(5, fortress.Owner);
      Assert.Equal(2, fortress.Times);
      Assert.Equal(new[] { "Pe_Bldg_Fortress x1" }, fortress.Def.Items);
      Placement defenders = Placed("defensiveForce").Find(p => p.Where == questArea);
      Assert.Equal(5, defenders.Owner);
      Assert.Equal(new[] { "Pe_Sie_Catapult x2", "Pe_Inf_Spearman x6", "Pe_Arc_Bowman x6", "Pe_Pri_Magus x6" }, defenders.Def.Items);
    }
  }

  [Fact]
  public void UnitLookupPrefersThePlayersCivilisationAndFallsBackOnlyWhenAsked()
  {
    // The civilisations are set before the script is built, because its player counts are read
    // from the game when it is constructed.
    RandomMap.NewGame(2, 0);
    RandomMap.Civs[1] = "Egyptians";
    RandomMap.Civs[2] = "Persians";
    RMScript script = new RMScript();

    Assert.Equal("Eg_Bldg_Fortress", script.UtilsCH_GetFortress(1));
    Assert.Equal("Pe_Sie_Catapult", script.UtilsCH_GetCivUnitByClassAndRole(2, UnitClassType.Siege, UnitRoleType.RangedSiege, true));
    Assert.Equal("", script.UtilsCH_GetCivUnitByClassAndRole(1, UnitClassType.Siege, UnitRoleType.RangedSiege, false));
    // With fallback, any civilisation that has a siege unit may answer, so either name is
    // accepted.
    Assert.Contains(script.UtilsCH_GetCivUnitByClassAndRole(1, UnitClassType.Siege, UnitRoleType.RangedSiege, true),
      new[] { "Gr_Sie_Ballista", "Pe_Sie_Catapult" });
  }

  [Fact]
  public void MilitaryIsSplitByAttackTypeWithoutPriestsIntoANewList()
  {
    RandomMap.NewGame(1, 0);
    RandomMap.Civs[1] = "Egyptians";
    RMScript script = new RMScript();

    List<string> melee = script.UtilsCH_GetMilitaryByAttackType(1, UnitAttackInfo.Melee);
    // Adding to the returned list must not change the next call's result, which shows that each
    // call builds a new list.
    melee.Add("Npc_Inf_Bandit");
    Assert.Equal(new[] { "Eg_Inf_Spearman" }, script.UtilsCH_GetMilitaryByAttackType(1, UnitAttackInfo.Melee));
    Assert.Equal(new[] { "Eg_Arc_Slinger" }, script.UtilsCH_GetMilitaryByAttackType(1, UnitAttackInfo.Ranged));
  }
}
