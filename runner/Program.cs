// Example host runner: does the game's part and no more. It sets up one game from name=value
// arguments (players, seed, civN for player N's civilisation, and the map variables), runs the
// script's Main() and prints what the stand-in of the game's random-map API recorded.
using System.Collections.Generic;

public static class Program
{
  public static void Main(string[] args)
  {
    Run(args);
    System.Console.WriteLine("map " + RandomMap.MapWidth + "m x " + RandomMap.MapHeight + "m, type " + RandomMap.MapType
      + ", water " + RandomMap.Water + ", lighting " + RandomMap.Lighting);
    foreach (Area area in RandomMap.Areas)
    {
      System.Console.WriteLine(area);
    }
    foreach (Placement placement in RandomMap.Placements)
    {
      System.Console.WriteLine(placement);
    }
    foreach (KeyValuePair<string, object> variable in RandomMap.Variables)
    {
      System.Console.WriteLine("variable " + variable.Key + "=" + variable.Value);
    }
    foreach (int player in RandomMap.LegendaryMelee.Keys)
    {
      System.Console.WriteLine("legendary player " + player + ": melee [" + string.Join(", ", RandomMap.LegendaryMelee[player])
        + "] ranged [" + string.Join(", ", RandomMap.LegendaryRanged[player]) + "]");
    }
    System.Console.WriteLine("status " + RandomMap.Status.ToString("0.00"));
  }

  /// <summary>Sets up one game from the arguments and runs the script on it.</summary>
  public static void Run(params string[] args)
  {
    Dictionary<string, string> given = new Dictionary<string, string>();
    foreach (string arg in args)
    {
      int split = arg.IndexOf('=');
      given[arg.Substring(0, split)] = arg.Substring(split + 1);
    }
    int players = given.ContainsKey("players") ? int.Parse(given["players"]) : 4;
    RandomMap.NewGame(players, given.ContainsKey("seed") ? int.Parse(given["seed"]) : 0);
    foreach (KeyValuePair<string, string> variable in given)
    {
      RandomMap.Variables[variable.Key] = variable.Value;
    }
    for (int p = 1; p <= players; p++)
    {
      RandomMap.Civs[p] = given.ContainsKey("civ" + p) ? given["civ" + p] : "Greeks";
    }
    new RMScript().Main();
  }
}
