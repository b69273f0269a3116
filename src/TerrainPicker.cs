using System.Collections.Generic;

public enum TerrainPickerRegionType
{
  Mediterranean
}

/// <summary>
/// The terrain, water and object types that one named terrain paints the map with.
/// </summary>
public class TerrainData
{
  public string waterType;
  public string baseMix;
  public string forestType;
  public string stragglerTreeType;
  public string fishType;
  public TerrainPickerRegionType region;
}

/// <summary>
/// The animals that live in one region, and how many predators and dangerous animals suit a group.
/// </summary>
public class AnimalCollective
{
  public string huntableType;
  public string predatorType;
  public string dangerousType;
  public int suggestedPredatorNum;
  public int suggestedDangerousTypeNum;
}

public partial class RMScript
{
  // Set by GetTerrain from the picked terrain and its region
  string waterType;
  string baseMix;
  string forestType;
  string stragglerTreeType;
  string fishType;
  TerrainPickerRegionType region;
  string huntableType;
  string predatorType;
  string dangerousType;
  int suggestedPredatorNum;
  int suggestedDangerousTypeNum;

  /// <summary>
  /// Fills the terrain and animal tables, then takes the named terrain and its region's animals.
  /// </summary>
  private void GetTerrain(string name)
  {
    terrainList["Greek Isles"] = new TerrainData()
    {
      waterType = "Water_Aegean",
      baseMix = "Mix_GreekGrass",
      forestType = "Forest_Olive",
      stragglerTreeType = "Tree_Olive",
      fishType = "Resource_Fish",
      region = TerrainPickerRegionType.Mediterranean
    };
    animalList[TerrainPickerRegionType.Mediterranean] = new AnimalCollective()
    {
      huntableType = "Animal_Deer",
      predatorType = "Animal_Wolf",
      dangerousType = "Animal_Boar",
      suggestedPredatorNum = 3,
      suggestedDangerousTypeNum = 2
    };

    TerrainData terrain = terrainList[name];
    waterType = terrain.waterType;
    baseMix = terrain.baseMix;
    forestType = terrain.forestType;
    stragglerTreeType = terrain.stragglerTreeType;
    fishType = terrain.fishType;
    region = terrain.region;

    AnimalCollective animals = animalList[region];
    huntableType = animals.huntableType;
    predatorType = animals.predatorType;
    dangerousType = animals.dangerousType;
    suggestedPredatorNum = animals.suggestedPredatorNum;
    suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
  }
}
