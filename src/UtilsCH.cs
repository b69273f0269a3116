using System.Collections.Generic;

public enum UnitAttackInfo
{
  Melee,
  Ranged
}

public enum UnitClassType
{
  Infantry,
  Archery,
  Siege,
  Priest
}

public enum UnitRoleType
{
  Basic,
  AntiCavalry,
  RangedSiege,
  Convert
}

/// <summary>
/// One unit of a civilisation, with its class, role and attack type.
/// </summary>
public class UtilsCH_Unit
{
  public string name;
  public UnitClassType unitClass;
  public UnitRoleType role;
  public UnitAttackInfo attack;

  public UtilsCH_Unit(string name, UnitClassType unitClass, UnitRoleType role, UnitAttackInfo attack)
  {
    this.name = name;
    this.unitClass = unitClass;
    this.role = role;
    this.attack = attack;
  }
}

public partial class RMScript
{
  // Civilisation helpers: each civilisation's fortress and units
  private static readonly Dictionary<string, string> m_CivFortress = new Dictionary<string, string>()
  {
    { "Greeks", "Gr_Bldg_Fortress" },
    { "Egyptians", "Eg_Bldg_Fortress" },
    { "Persians", "Pe_Bldg_Fortress" }
  };

  private static readonly Dictionary<string, List<UtilsCH_Unit>> m_CivUnits = new Dictionary<string, List<UtilsCH_Unit>>()
  {
    { "Greeks", new List<UtilsCH_Unit>() {
      new UtilsCH_Unit("Gr_Inf_Hoplite", UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
      new UtilsCH_Unit("Gr_Inf_Swordsman", UnitClassType.Infantry, UnitRoleType.Basic, UnitAttackInfo.Melee),
      new UtilsCH_Unit("Gr_Arc_Archer", UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
      new UtilsCH_Unit("Gr_Sie_Ballista", UnitClassType.Siege, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
      new UtilsCH_Unit("Gr_Pri_Oracle", UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.Ranged) } },
    { "Egyptians", new List<UtilsCH_Unit>() {
      new UtilsCH_Unit("Eg_Inf_Spearman", UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
      new UtilsCH_Unit("Eg_Arc_Slinger", UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
      new UtilsCH_Unit("Eg_Pri_Priest", UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.Ranged) } },
    { "Persians", new List<UtilsCH_Unit>() {
      new UtilsCH_Unit("Pe_Inf_Spearman", UnitClassType.Infantry, UnitRoleType.AntiCavalry, UnitAttackInfo.Melee),
      new UtilsCH_Unit("Pe_Arc_Bowman", UnitClassType.Archery, UnitRoleType.Basic, UnitAttackInfo.Ranged),
      new UtilsCH_Unit("Pe_Sie_Catapult", UnitClassType.Siege, UnitRoleType.RangedSiege, UnitAttackInfo.Ranged),
      new UtilsCH_Unit("Pe_Pri_Magus", UnitClassType.Priest, UnitRoleType.Convert, UnitAttackInfo.Ranged) } }
  };

  /// <summary>
  /// The fortress of the player's civilisation.
  /// </summary>
  public string UtilsCH_GetFortress(int player)
  {
    return m_CivFortress[RandomMap.GetPlayerCiv(player)];
  }

  /// <summary>
  /// The player's civilisation's unit of that class and role. With fallback, where that
  /// civilisation has none, another civilisation's unit of that class and role; else "".
  /// </summary>
  public string UtilsCH_GetCivUnitByClassAndRole(int player, UnitClassType unitClass, UnitRoleType role, bool fallback)
  {
    System.Predicate<UtilsCH_Unit> fits = u => u.unitClass == unitClass && u.role == role;
    UtilsCH_Unit unit = m_CivUnits[RandomMap.GetPlayerCiv(player)].Find(fits);
    foreach (List<UtilsCH_Unit> units in m_CivUnits.Values)
    {
      if (unit != null || !fallback)
      {
        break;
      }
      unit = units.Find(fits);
    }
    return unit == null ? "" : unit.name;
  }

  /// <summary>
  /// A new list of the player's civilisation's military units, priests left out, with that attack type.
  /// </summary>
  public List<string> UtilsCH_GetMilitaryByAttackType(int player, UnitAttackInfo attack)
  {
    List<string> military = new List<string>();
    foreach (UtilsCH_Unit unit in m_CivUnits[RandomMap.GetPlayerCiv(player)])
    {
      if (unit.unitClass != UnitClassType.Priest && unit.attack == attack)
      {
        military.Add(unit.name);
      }
    }
    return military;
  }
}
