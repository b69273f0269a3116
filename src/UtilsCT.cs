using System.Collections.Generic;

public partial class RMScript
{
  /// <summary>
  /// Hands the player and its melee and ranged unit lists to the game's AI as a legendary enemy.
  /// </summary>
  private void UtilsCT_makePlayerLegendary(int player, List<string> melee, List<string> ranged)
  {
    RandomMap.SetPlayerLegendary(player, melee, ranged);
  }
}
