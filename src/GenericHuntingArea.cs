/// <summary>
/// A small area for one herd of huntable animals. The caller gives MainArea its constraints, then
/// Place() builds it and, when it is built, puts the herd in it for gaia.
/// </summary>
public class GenericHuntingArea
{
  private static int s_Count = 0;

  public Area MainArea;
  private string m_HuntableType;
  private int m_NumHuntingTypes;

  public GenericHuntingArea(TerrainPickerRegionType region, string huntableType, int numHuntingTypes)
  {
    m_HuntableType = huntableType;
    m_NumHuntingTypes = numHuntingTypes;
    MainArea = new Area("hunting area " + s_Count++);
    MainArea.SetSize(RandomMap.AreaTilesToFraction(20), RandomMap.AreaTilesToFraction(30));
    MainArea.SetWarnFailure(false);
  }

  public void Place()
  {
    if (!MainArea.Build())
    {
      return;
    }
    ObjectDef herd = new ObjectDef("herd");
    herd.AddItem(m_HuntableType, m_NumHuntingTypes, 4.0f);
    herd.PlaceAtAreaLoc(0, MainArea, 1);
  }
}
