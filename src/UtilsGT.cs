public partial class RMScript
{
  /// <summary>
  /// Sets the player's tier for the General Triggers from the map variable playerLevel: the level
  /// held between the starting and the max level, _gtLevelsPerTier levels a tier.
  /// </summary>
  private void UtilsGT_PreInit()
  {
    int level = RandomMap.VariableGet("playerLevel", _gtStartingPlayerLevel);
    level = System.Math.Min(System.Math.Max(level, _gtStartingPlayerLevel), _gtMaxPlayerLevel);
    RandomMap.VariableSet(_gtPlayerTier, (level - _gtStartingPlayerLevel) / _gtLevelsPerTier);
  }

  /// <summary>
  /// Hands the game's triggers the nugget hp and dps of the player's tier.
  /// </summary>
  private void UtilsGT_Init()
  {
    int tier = RandomMap.VariableGet(_gtPlayerTier, 0);
    RandomMap.VariableSet("GT_NuggetHp", _gtNuggetHp[tier]);
    RandomMap.VariableSet("GT_NuggetMeleeDps", _gtNuggetMeleeDps[tier]);
    RandomMap.VariableSet("GT_NuggetRangedDps", _gtNuggetRangedDps[tier]);
  }
}
