// Stand-in for the game's random-map API (the host is not part of this project). It keeps what the
// script builds, places and sets so that the example runner can print it and a test can read it;
// it decides nothing clever: constraints are only kept, and every area builds.
using System.Collections.Generic;
using System.Globalization;

public abstract class RandomMap
{
  static System.Random s_Random = new System.Random(0);
  static int s_Players;
  static float s_SectionStart, s_SectionEnd = 1.0f;
  static readonly Dictionary<string, List<Constraint>> s_QuestConstraints = new Dictionary<string, List<Constraint>>();

  // The game's set-up and what the script did with it
  public static readonly Dictionary<string, object> Variables = new Dictionary<string, object>();
  public static readonly Dictionary<int, string> Civs = new Dictionary<int, string>();
  public static readonly List<float[]> PlayerSpots = new List<float[]>();
  public static readonly List<Area> Areas = new List<Area>();
  public static readonly List<Placement> Placements = new List<Placement>();
  public static readonly Dictionary<int, List<string>> LegendaryMelee = new Dictionary<int, List<string>>();
  public static readonly Dictionary<int, List<string>> LegendaryRanged = new Dictionary<int, List<string>>();
  public static int MapWidth, MapHeight;
  public static float Status;
  public static string Water, MapType, Lighting;

  public int cNumberPlayers = s_Players + 1;
  public int cNumberNonGaiaPlayers = s_Players;

  public abstract void Main();

  /// <summary>Starts one game with a clean record: players without gaia, and the seed.</summary>
  public static void NewGame(int players, int seed)
  {
    s_Players = players;
    s_Random = new System.Random(seed);
    s_SectionStart = 0.0f;
    s_SectionEnd = 1.0f;
    s_QuestConstraints.Clear();
    Variables.Clear();
    Civs.Clear();
    PlayerSpots.Clear();
    Areas.Clear();
    Placements.Clear();
    LegendaryMelee.Clear();
    LegendaryRanged.Clear();
    MapWidth = MapHeight = 0;
    Status = 0.0f;
    Water = MapType = Lighting = null;
  }

  public static T VariableGet<T>(string name, T defaultValue)
  {
    object value;
    if (!Variables.TryGetValue(name, out value))
    {
      return defaultValue;
    }
    return (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
  }

  public static void VariableSet(string name, object value) { Variables[name] = value; }
  public static string GetPlayerCiv(int player) { return Civs[player]; }

  public static void SetPlayerLegendary(int player, List<string> melee, List<string> ranged)
  {
    LegendaryMelee[player] = melee;
    LegendaryRanged[player] = ranged;
  }

  public static void SetStatusText(string text, float progress) { Status = progress; }
  public static void Info(string line) { System.Console.WriteLine(line); }
  public static void SetMapSize(int width, int height) { MapWidth = width; MapHeight = height; }
  public static void InitializeAsWater(string waterType, float height, float variance) { Water = waterType; }
  public static void SetMapType(string mapType) { MapType = mapType; }
  public static void SetLightingSet(string lighting) { Lighting = lighting; }

  /// <summary>Both ends included.</summary>
  public static int RandInt(int min, int max) { return s_Random.Next(min, max + 1); }
  public static float RandFloat(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }

  public static void SetPlacementTeam(int team) { }
  public static void SetPlacementSection(float start, float end) { s_SectionStart = start; s_SectionEnd = end; }

  /// <summary>Spreads the non-gaia players evenly over the set section of a circle round the centre.</summary>
  public static void PlacePlayersCircular(float radiusX, float radiusY, float variance)
  {
    PlayerSpots.Clear();
    for (int p = 0; p < s_Players; p++)
    {
      double angle = 2 * System.Math.PI * (s_SectionStart + (s_SectionEnd - s_SectionStart) * (p + 0.5) / s_Players);
      PlayerSpots.Add(new float[] { 0.5f + radiusX * (float)System.Math.Cos(angle), 0.5f + radiusY * (float)System.Math.Sin(angle) });
    }
  }

  /// <summary>A tile is 2 m x 2 m.</summary>
  public static float AreaTilesToFraction(int tiles) { return tiles * 4.0f / (MapWidth * MapHeight); }
  public static float XFractionToMeters(float fraction) { return fraction * MapWidth; }

  public static void AddQuestTargetConstraint(string areaName, Constraint constraint)
  {
    if (!s_QuestConstraints.ContainsKey(areaName))
    {
      s_QuestConstraints[areaName] = new List<Constraint>();
    }
    s_QuestConstraints[areaName].Add(constraint);
  }

  /// <summary>The quest's targets are the game's: one goes into each quest area, in the given class.</summary>
  public static void PlaceExternalObjects(Class targetClass, float minDistance)
  {
    foreach (Area area in Areas.FindAll(a => a.Quest))
    {
      ObjectDef target = new ObjectDef("quest target");
      target.AddItem("QuestTarget", 1, 0.0f);
      if (s_QuestConstraints.ContainsKey(area.Name))
      {
        target.Constraints.AddRange(s_QuestConstraints[area.Name]);
      }
      Placements.Add(new Placement(target, 0, area.Name, 1, targetClass));
    }
  }
}

public enum ElevationType { ELEVATION_HILL }

public class Class
{
  public static readonly Class All = new Class("all");
  public readonly string Name;
  public Class(string name) { Name = name; }
  public override string ToString() { return Name; }
}

/// <summary>Keeps what it was given: its name, what it measures from, and the distance.</summary>
public class Constraint
{
  public readonly string Name, From;
  public readonly float Distance;
  public float BufferDistance;
  public Constraint(string name, string from, float distance) { Name = name; From = from; Distance = distance; }
  public void SetBufferDistance(float distance) { BufferDistance = distance; }
  public override string ToString() { return Name + " (" + From + " " + Distance + " m)"; }
}

public class ClassDistanceConstraint : Constraint
{
  public ClassDistanceConstraint(string name, Class cls, float distance) : base(name, "class " + cls.Name, distance) { }
}

public class TerrainDistanceConstraint : Constraint
{
  public readonly bool Flag;
  public TerrainDistanceConstraint(string name, string terrain, bool flag, float distance) : base(name, "terrain " + terrain, distance) { Flag = flag; }
}

public class TypeDistanceConstraint : Constraint
{
  public TypeDistanceConstraint(string name, string type, float distance) : base(name, "type " + type, distance) { }
}

public class AreaDistanceConstraint : Constraint
{
  public AreaDistanceConstraint(string name, Area area, float distance) : base(name, "at least from area " + area.Name, distance) { }
}

public class AreaMaxDistanceConstraint : Constraint
{
  public AreaMaxDistanceConstraint(string name, Area area, float distance) : base(name, "at most from area " + area.Name, distance) { }
}
