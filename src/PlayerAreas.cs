public partial class RMScript
{
  /// <summary>
  /// One area of the given tiles at each non-gaia player's spot, in playerClass; when
  /// surroundWithForests is set, each is ringed with forest of the terrain's forest type.
  /// </summary>
  private void CreatePlayerAreas(Class playerClass, int tiles, bool surroundWithForests)
  {
    for (int p = 1; p <= cNumberNonGaiaPlayers; p++)
    {
      Area playerArea = new Area("player" + p);
      playerArea.SetLocPlayer(p);
      playerArea.SetSize(RandomMap.AreaTilesToFraction(tiles), RandomMap.AreaTilesToFraction(tiles));
      playerArea.AddToClass(playerClass);
      playerArea.Build();

      if (surroundWithForests)
      {
        Area ring = new Area("player forest" + p);
        ring.SetLocPlayer(p);
        ring.SetSize(RandomMap.AreaTilesToFraction(3 * tiles), RandomMap.AreaTilesToFraction(3 * tiles));
        ring.SetForestType(forestType);
        ring.AddConstraint(new ClassDistanceConstraint("forest ring vs player", playerClass, 5));
        ring.Build();
      }
    }
  }
}
