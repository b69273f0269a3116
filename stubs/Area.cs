// Stand-in for the game's random-map API: areas and object definitions. Build() and the Place
// calls only record what the script asked for; the game's terrain painting, elevation, forests
// and the checking of constraints are not rebuilt.
using System.Collections.Generic;

public class Area
{
  public readonly string Name;
  public readonly Area Parent;
  public readonly List<Class> Classes = new List<Class>();
  public readonly List<Constraint> Constraints = new List<Constraint>();
  public float X = -1.0f, Y = -1.0f, MinSize, MaxSize;
  public bool Quest, WarnFailure = true;
  public string Mix, ForestType;

  public Area(string name) { Name = name; }
  Area(string name, Area parent) { Name = name; Parent = parent; }

  public Area CreateChildArea(string name) { return new Area(name, this); }

  public void SetSize(float min, float max) { MinSize = min; MaxSize = max; }
  public void SetLocation(float x, float y) { X = x; Y = y; }
  public void SetLocPlayer(int player) { SetLocation(RandomMap.PlayerSpots[player - 1][0], RandomMap.PlayerSpots[player - 1][1]); }
  public void SetQuest(bool quest) { Quest = quest; }
  public void SetWarnFailure(bool warn) { WarnFailure = warn; }
  public void SetMix(string mix) { Mix = mix; }
  public void SetForestType(string forestType) { ForestType = forestType; }
  public void AddToClass(Class cls) { Classes.Add(cls); }
  public void AddConstraint(Constraint constraint) { Constraints.Add(constraint); }

  // The game's shaping of an area; the stand-in has no terrain to shape.
  public void SetBaseHeight(float height) { }
  public void SetHeightBlend(int blend) { }
  public void AddInfluenceSegment(float x1, float y1, float x2, float y2) { }
  public void SetMinBlobs(int blobs) { }
  public void SetMaxBlobs(int blobs) { }
  public void SetMinBlobDistance(float distance) { }
  public void SetMaxBlobDistance(float distance) { }
  public void SetCoherence(float coherence) { }
  public void SetSmoothDistance(int distance) { }
  public void SetObeyWorldCircleConstraint(bool obey) { }
  public void SetElevationType(ElevationType type) { }
  public void SetElevationEdgeFalloffDist(int distance) { }
  public void SetElevationRelative(bool relative) { }
  public void SetForestDensity(float density) { }
  public void SetForestClumpiness(float clumpiness) { }
  public void SetForestUnderbrush(float underbrush) { }

  /// <summary>Records the area at its location, else at a random spot inside its parent, or on the map.</summary>
  public bool Build()
  {
    if (X < 0.0f && Y < 0.0f)
    {
      float half = Parent == null ? 0.5f : Parent.MaxSize / 2;
      float centreX = Parent == null ? 0.5f : Parent.X, centreY = Parent == null ? 0.5f : Parent.Y;
      X = centreX + RandomMap.RandFloat(-half, half);
      Y = centreY + RandomMap.RandFloat(-half, half);
    }
    RandomMap.Areas.Add(this);
    return true;
  }

  public override string ToString()
  {
    return "area " + Name + (Parent == null ? "" : " in " + Parent.Name) + " at (" + X.ToString("0.00") + ", " + Y.ToString("0.00")
      + ") size " + MinSize.ToString("0.0000") + "-" + MaxSize.ToString("0.0000") + (Quest ? " quest" : "")
      + (Mix == null ? "" : " mix " + Mix) + (ForestType == null ? "" : " forest " + ForestType)
      + " classes [" + string.Join(", ", Classes) + "] constraints [" + string.Join(", ", Constraints) + "]";
  }
}

public class ObjectDef
{
  public readonly string Name;
  public readonly List<string> Items = new List<string>();
  public readonly List<Constraint> Constraints = new List<Constraint>();
  public float MinDistance, MaxDistance;

  public ObjectDef(string name) { Name = name; }

  public void AddItem(string type, int count, float clusterDistance) { Items.Add(type + " x" + count); }
  public void SetMinDistance(float distance) { MinDistance = distance; }
  public void SetMaxDistance(float distance) { MaxDistance = distance; }
  public void AddConstraint(Constraint constraint) { Constraints.Add(constraint); }

  public void PlaceAtLoc(int player, float x, float y, int times)
  {
    RandomMap.Placements.Add(new Placement(this, player, "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ")", times, null));
  }

  public void PlaceAtAreaLoc(int player, Area area, int times)
  {
    RandomMap.Placements.Add(new Placement(this, player, area.Name, times, null));
  }
}

/// <summary>One Place call: what was placed, for whom, where and how many times.</summary>
public class Placement
{
  public readonly ObjectDef Def;
  public readonly int Owner, Times;
  public readonly string Where;
  public readonly Class InClass;

  public Placement(ObjectDef def, int owner, string where, int times, Class inClass)
  {
    Def = def; Owner = owner; Where = where; Times = times; InClass = inClass;
  }

  public override string ToString()
  {
    return "place " + Def.Name + " for player " + Owner + " at " + Where + " x" + Times + ": " + string.Join(", ", Def.Items)
      + " (" + Def.MinDistance + "-" + Def.MaxDistance + " m)" + (InClass == null ? "" : " class " + InClass)
      + " constraints [" + string.Join(", ", Def.Constraints) + "]";
  }
}
