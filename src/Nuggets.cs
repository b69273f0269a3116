using System.Collections.Generic;

public partial class RMScript
{
  private int m_NuggetCount = 0;

  /// <summary>
  /// Builds a clearing of minSize..maxSize at (x, y), or, where x and y are negative, wherever its
  /// constraints let the game put it, and places a nugget in it for gaia with its guardians: of
  /// guardianType, or of the terrain's dangerous animal when guardianType is empty.
  /// </summary>
  private void placeLegendaryNugget(List<Constraint> constraints, Class nuggetClass, float x, float y,
    float minSize, float maxSize, int guardians, string guardianType, bool warnFailure)
  {
    Area clearing = new Area("nugget" + m_NuggetCount++);
    clearing.SetSize(minSize, maxSize);
    if (x >= 0.0f || y >= 0.0f)
    {
      clearing.SetLocation(x, y);
    }
    clearing.AddToClass(nuggetClass);
    foreach (Constraint constraint in constraints)
    {
      clearing.AddConstraint(constraint);
    }
    clearing.SetWarnFailure(warnFailure);
    if (!clearing.Build())
    {
      return;
    }

    ObjectDef nugget = new ObjectDef("nugget");
    nugget.AddItem("Nugget", 1, 0.0f);
    nugget.AddItem(guardianType == "" ? dangerousType : guardianType, guardians, 4.0f);
    nugget.PlaceAtAreaLoc(0, clearing, 1);
  }

  /// <summary>
  /// The regular nuggets: 2 a player, 3 on a "Large" map and 1 on a "Small" one, each kept away
  /// from the players, the quest targets, the cliffs, the water and the other nuggets.
  /// </summary>
  private void GenerateNuggets(string mapSize, Class playerClass, Class questClass, Class cliffClass, bool warnFailure)
  {
    int nuggetsPerPlayer = 2;
    if (string.Compare(mapSize, "Small", true) == 0)
    {
      nuggetsPerPlayer = 1;
    }
    else if (string.Compare(mapSize, "Large", true) == 0)
    {
      nuggetsPerPlayer = 3;
    }

    Class nuggetClass = new Class("regular nuggets");
    List<Constraint> constraints = new List<Constraint>()
    {
      new ClassDistanceConstraint("nugget vs player", playerClass, 30),
      new ClassDistanceConstraint("nugget vs quest target", questClass, 20),
      new ClassDistanceConstraint("nugget vs cliff", cliffClass, 5),
      new TerrainDistanceConstraint("nugget vs water", "Water", true, 8),
      new ClassDistanceConstraint("nugget vs nugget", nuggetClass, 40)
    };
    for (int i = 0; i < nuggetsPerPlayer * cNumberNonGaiaPlayers; i++)
    {
      placeLegendaryNugget(constraints, nuggetClass, -1.0f, -1.0f,
        RandomMap.AreaTilesToFraction(40), RandomMap.AreaTilesToFraction(60), 2, "", warnFailure);
    }
  }
}
