/*
 * Builds a water map. Main reads the map-size variable to size the world, floods it with water,
 * then raises three large islands and the players' areas. It then adds quest areas, small islands,
 * hills, forests, mines, animals, trees and fish in that order, so each later placement can be
 * kept away from the classes and areas built before it. The Class tags and Constraint objects
 * created near the top are shared by all these steps. When the IsLEGENDARY variable is set, extra
 * nuggets go around two quest areas and placeAntiRushDefenders surrounds those areas with one
 * player's fortresses and troops; otherwise GenerateNuggets runs.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
  /// <summary>
  /// The SetStatusText fractions rise from 0.01 to 1.00 through this method, so keep them
  /// increasing if steps are added or moved.
  /// </summary>
  public override void Main()
  {
    // Runs before any map setup; its counterpart UtilsGT_Init is called only after the quest
    // target objects have been placed further down.
    UtilsGT_PreInit();

    // Preload. This way, the application doesn't hang at the loading map screen,
    // and the user can see the name of the map while the map is generating.

    RandomMap.SetStatusText("", 0.01f);

    // Set up size-dependent variables before passing them on to
    // functions, which don't support dependencies.

    m_MapSize = RandomMap.VariableGet("mapSize", m_MapSize);

    // string.Compare with ignoreCase true accepts any casing, so "small" or "LARGE" also match.
    // Any other value, including the default "Standard", keeps m_PlayerTiles and
    // m_MapSizeMultiplier as initialized.
    if (string.Compare(m_MapSize, "Small", true) == 0)
    {
      m_PlayerTiles = m_PlayerTilesS;
      m_MapSizeMultiplier = m_MapSizeMultiplierS;
    }
    else if (string.Compare(m_MapSize, "Large", true) == 0)
    {
      m_PlayerTiles = m_PlayerTilesL;
      m_MapSizeMultiplier = m_MapSizeMultiplierL;
    }


    // Calculate size in tiles

    int size=(int)(2*System.Math.Sqrt(m_PlayerTiles));
    // size is twice the square root of m_PlayerTiles, truncated to int: 48000 tiles gives a square
    // root of about 219.09, doubled to 438.18, so the map is 438 by 438.
    RandomMap.Info("Map size="+size+"m x "+size+"m");
    // Set before anything is built, because later sizes and locations are given as fractions of
    // the map.
    RandomMap.SetMapSize(size, size);


    // Set up water

    GetTerrain(m_DefaultTerrain);

    // waterType is not set in this method; it is read after GetTerrain(m_DefaultTerrain) has run.
    // The whole map starts as water, and every land mass below is raised from it with a base
    // height of 4.0 or by the player areas.
    RandomMap.InitializeAsWater(waterType, 5.0f, 2.0f);

		RandomMap.SetMapType(m_MapType);

    // One of three lighting sets is picked; any value other than 0 or 1 falls through to Evening.
    int lighting = RandomMap.RandInt(0,2);
    if (lighting == 0)
    {
      RandomMap.SetLightingSet("Morning");
    }
    else if (lighting == 1)
    {
      RandomMap.SetLightingSet("Noon");
    }
    else
    {
      RandomMap.SetLightingSet("Evening");
    }


    // Status text is shown while map is generating.

    RandomMap.SetStatusText("",0.1f);


    // Lay Some Ground work

    Class playerClass = new Class("player");

    // Each Class is a tag. Areas and objects join one with AddToClass, and
    // ClassDistanceConstraints then keep later placements a set distance from everything already
    // in it. Each class is created once here and shared by all later steps.
    Class cliffClass=new Class("cliff");
    Class forestClass=new Class("forest");
    Class waterClass=new Class("Water");
    Class questClass = new Class("questTargets");
    Class islandClass = new Class("Island");
    Class hillClass = new Class("hill");
    Class questAreaClass = new Class("Quest area");
    Class nuggetsClass = new Class("nuggets");


    //Constraints

    Constraint avoidAllConstraint=new ClassDistanceConstraint("avoid all", Class.All, 2);
    // avoidWater is reused by the hills, forests, mines, deer, predators, dangerous animals,
    // straggler trees and the quest targets in areas A and B, so changing its distance of 3
    // changes all of them.
    Constraint avoidWater = new TerrainDistanceConstraint("avoid water", "Land", false, 3);
    // Only the fish below use landConstraint, together with fishFishConstraint.
    Constraint landConstraint=new TerrainDistanceConstraint("land constraint", "Land", true, 10);

    Constraint avoidForest = new ClassDistanceConstraint("avoid forest", forestClass, 5.0f);
    Constraint avoidPlayer = new ClassDistanceConstraint("keep away from the player", playerClass, 15.0f);
    Constraint avoidPlayerFar = new ClassDistanceConstraint("keep away from the player far", playerClass, 30.0f);
    Constraint avoidQuestTarget = new ClassDistanceConstraint("quest target constraint", questClass, 5);
    Constraint avoidQuestTargetFar = new ClassDistanceConstraint("quest target constraint far", questClass, 30);

    Constraint stayAwayFromIslands = new ClassDistanceConstraint("avoid placed islands", islandClass, 25);
    Constraint stayAwayFromIslandsSmall = new ClassDistanceConstraint("avoid placed islands small", islandClass, 13);
    Constraint awayFromQuestArea = new ClassDistanceConstraint("avoid quest areas near each other", questAreaClass, 45);
    Constraint awayFromCliffs = new ClassDistanceConstraint("avoid cliffs", cliffClass, 5);
    Constraint stayAwayFromQuestAreas = new ClassDistanceConstraint("avoid placed quest areas", questAreaClass, 15);
    Constraint avoidNuggets = new ClassDistanceConstraint("avoidNuggets", nuggetsClass, 5);

    Constraint forestResourceConstraint = new TypeDistanceConstraint("forest", "resource", 4);
    Constraint hillHillConstraint = new ClassDistanceConstraint("hill v hill", hillClass, 10);

    // Forest blocs must stay 40 apart, which limits how many of the 20 attempts can succeed;
    // failed builds are counted in the forest loop.
    Constraint forestForestConstraint = new ClassDistanceConstraint("forest vs forest", forestClass, 40);

    // The 75 applies only between mines of one type; gold and stone are kept apart from each other
    // only by avoidAllConstraint.
    Constraint goldGoldConstraint = new TypeDistanceConstraint("gold vs gold", "MineGold", 75);
    Constraint stoneStoneConstraint = new TypeDistanceConstraint("stone vs stone", "MineStone", 75);

    Constraint deerDeerConstraint = new TypeDistanceConstraint("deer vs deer", huntableType, 20);
    Constraint deerGoldConstraint = new TypeDistanceConstraint("deer vs gold", "gold", 5);
    // The deer rules against gold, stone and trees get a buffer distance of 10 on top of their
    // base distance. The buffer is set on the shared constraint object, so every hunting area that
    // uses it gets the same buffer.
    deerGoldConstraint.SetBufferDistance(10);
    Constraint deerStoneConstraint = new TypeDistanceConstraint("deer vs stone", "stone", 5);
    deerStoneConstraint.SetBufferDistance(10);
    Constraint deerTreeConstraint = new TypeDistanceConstraint("deer vs tree", "tree", 6);
    deerTreeConstraint.SetBufferDistance(10);
    
    Constraint fishFishConstraint = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", 30);

    Constraint predatorPredatorConstraint = new TypeDistanceConstraint("predator vs predator", predatorType, 80);
    Constraint predatorForestConstraint = new ClassDistanceConstraint("predator vs forest", forestClass, 10);

    Constraint dangerousDangerousConstraint = new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 60);
    Constraint dangerousForestConstraint = new ClassDistanceConstraint("dangerous vs forest", forestClass, 10);


    // Set up player islands

    RandomMap.SetStatusText("",0.3f);

    // The "south island" is pinned near the (0, 0) corner at (0.11, 0.11) with size 0.18. Build
    // order matters: each later island is checked through stayAwayFromIslands (25) against the
    // islands already built.
    Area westIsland = new Area("south island");
    westIsland.SetSize(0.18f, 0.18f);
    westIsland.SetBaseHeight(4.0f);
    westIsland.SetHeightBlend(3);
    westIsland.SetMix(baseMix);
    westIsland.AddInfluenceSegment(0.0f, 0.15f, 0.15f, 0.0f);
    westIsland.SetLocation(0.11f, 0.11f);
    westIsland.SetMinBlobs(3);
    westIsland.SetMaxBlobs(5);
    westIsland.SetMinBlobDistance(5.0f);
    westIsland.SetMaxBlobDistance(15.0f);
    westIsland.SetCoherence(0.7f);
    westIsland.SetSmoothDistance(18);
    westIsland.AddToClass(islandClass);
    westIsland.AddConstraint(stayAwayFromIslands);
    westIsland.SetObeyWorldCircleConstraint(false);
    westIsland.Build();

    // Mirrors the west island near the (1, 1) corner at (0.89, 0.89), but is smaller (0.12) and
    // spreads its blobs 10 to 20 apart instead of 5 to 15.
    Area eastIsland = new Area("north island");
    eastIsland.SetSize(0.12f, 0.12f);
    eastIsland.SetBaseHeight(4.0f);
    eastIsland.SetHeightBlend(3);
    eastIsland.SetMix(baseMix);
    eastIsland.AddInfluenceSegment(1.0f, 0.85f, 0.85f, 1.0f);
    eastIsland.SetLocation(0.89f, 0.89f);
    eastIsland.SetMinBlobs(3);
    eastIsland.SetMaxBlobs(5);
    eastIsland.SetMinBlobDistance(10.0f);
    eastIsland.SetMaxBlobDistance(20.0f);
    eastIsland.SetCoherence(0.7f);
    eastIsland.SetSmoothDistance(18);
    eastIsland.AddToClass(islandClass);
    eastIsland.AddConstraint(stayAwayFromIslands);
    eastIsland.SetObeyWorldCircleConstraint(false);
    eastIsland.Build();

    Area centralIsland = new Area("random island");
    centralIsland.SetSize(0.075f, 0.075f);
    centralIsland.SetBaseHeight(4.0f);
    centralIsland.SetHeightBlend(3);
    centralIsland.SetMix(baseMix);

    // pos slides the central island along the line x + y = 1 between the two corner islands. pos 0
    // gives (0.3, 0.7), pos 0.1 gives (0.4, 0.6) and pos 0.4 gives (0.7, 0.3). The x and y values
    // are reused for Quest_Area_B below.
    float pos = RandomMap.RandFloat(0.0f, 0.4f);
    float x = 0.3f + pos;
    float y = 0.7f - pos;
    centralIsland.SetLocation(x, y);

    centralIsland.SetMinBlobs(3);
    centralIsland.SetMaxBlobs(5);
    centralIsland.SetMinBlobDistance(20.0f);
    centralIsland.SetMaxBlobDistance(30.0f);
    centralIsland.SetCoherence(0.7f);
    centralIsland.SetSmoothDistance(20);
    centralIsland.AddToClass(islandClass);
    centralIsland.AddConstraint(stayAwayFromIslands);
    centralIsland.SetObeyWorldCircleConstraint(false);
    centralIsland.Build();


    // Team 0 is placed using section 0.57 to 0.68 and the circular values 0.38, 0.38 and 0.0.
    // CreatePlayerAreas then builds the player areas in playerClass, which avoidPlayer and
    // avoidPlayerFar measure against later.
    RandomMap.SetPlacementTeam(0);
    RandomMap.SetPlacementSection(0.57f, 0.68f);
    RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);

    CreatePlayerAreas(playerClass, 100, false); // Not surrounding players in forests


    // Add quest targets area

    RandomMap.SetStatusText("", 0.4f);

    // Quest_Area_A is fixed at (0.8, 0.8), near the east island, and its size is 150 tiles
    // converted to a map fraction. Areas A and B both join questAreaClass, so the child quest
    // areas keep 45 from them and the small islands keep 15.
    Area questTargetAreaA = new Area("Quest_Area_A");
    questTargetAreaA.SetQuest(true);
    questTargetAreaA.SetSize(RandomMap.AreaTilesToFraction(150), RandomMap.AreaTilesToFraction(150));
    questTargetAreaA.SetLocation(0.8f, 0.8f);
    questTargetAreaA.SetCoherence(1.0f);
    questTargetAreaA.AddToClass(questAreaClass);
    questTargetAreaA.Build();
    
    // Reuses x and y from the central island, so this quest area is centred on that island
    // wherever pos put it.
    Area questTargetAreaB = new Area("Quest_Area_B");
    questTargetAreaB.SetQuest(true);
    questTargetAreaB.SetSize(RandomMap.AreaTilesToFraction(150), RandomMap.AreaTilesToFraction(150));
    questTargetAreaB.SetLocation(x, y);
    questTargetAreaB.SetCoherence(1.0f);
    questTargetAreaB.AddToClass(questAreaClass);
    questTargetAreaB.Build();

    
    // Covers a 0.6 block around the map centre. C, D and E are created from it with
    // CreateChildArea and set no location of their own, so their placement is tied to this block
    // rather than to fixed coordinates.
    Area mapSpawnLimiter = new Area("MAP_SPAWN_LIMITER");
    mapSpawnLimiter.SetSize(0.6f, 0.6f);
    mapSpawnLimiter.SetCoherence(1.0f);
    mapSpawnLimiter.SetLocation(0.5f, 0.5f);
    mapSpawnLimiter.Build();

    // Each child is 50 by 200 tiles and joins both islandClass and questAreaClass, so each one
    // built constrains the next: D must be 13 from C as an island and 45 from it as a quest area.
    Area questTargetC = mapSpawnLimiter.CreateChildArea("Quest_Area_C");
    questTargetC.SetQuest(true);
    questTargetC.SetSize(RandomMap.AreaTilesToFraction(50), RandomMap.AreaTilesToFraction(200));
    questTargetC.SetCoherence(1.0f);
    
    questTargetC.AddToClass(islandClass);
    questTargetC.AddToClass(questAreaClass);
    questTargetC.AddConstraint(stayAwayFromIslandsSmall);
    questTargetC.AddConstraint(awayFromQuestArea);
    questTargetC.AddConstraint(avoidPlayer); // Needed if there are more than 4 players
    questTargetC.Build();
    
    Area questTargetD = mapSpawnLimiter.CreateChildArea("Quest_Area_D");
    questTargetD.SetQuest(true);
    questTargetD.SetSize(RandomMap.AreaTilesToFraction(50), RandomMap.AreaTilesToFraction(200));
    questTargetD.SetCoherence(1.0f);
    
    questTargetD.AddToClass(islandClass);
    questTargetD.AddToClass(questAreaClass);
    questTargetD.AddConstraint(stayAwayFromIslandsSmall);
    questTargetD.AddConstraint(awayFromQuestArea);
    questTargetD.AddConstraint(avoidPlayer); // Needed if there are more than 4 players
    questTargetD.Build();
    

    Area questTargetE = mapSpawnLimiter.CreateChildArea("Quest_Area_E");
    questTargetE.SetQuest(true);
    questTargetE.SetSize(RandomMap.AreaTilesToFraction(50), RandomMap.AreaTilesToFraction(200));
    questTargetE.SetCoherence(1.0f);
    
    questTargetE.AddToClass(islandClass);
    questTargetE.AddToClass(questAreaClass);
    questTargetE.AddConstraint(stayAwayFromIslandsSmall);
    questTargetE.AddConstraint(awayFromQuestArea);
    questTargetE.AddConstraint(avoidPlayer); // Needed if there are more than 4 players
    questTargetE.Build();
    
    // Called with the names A and B were built with, and before PlaceExternalObjects, so the water
    // rule is in place when the quest target objects are placed into questClass.
    AddQuestTargetConstraint("Quest_Area_A", avoidWater);
    AddQuestTargetConstraint("Quest_Area_B", avoidWater);

    
    // Quest targets

    PlaceExternalObjects(questClass, 0.0f);


    // Finish external dependencies for Universal Triggers
    UtilsGT_Init();

    // IsLEGENDARY is read three times with default false: here for extra nuggets, then to choose
    // between GenerateNuggets and the legendary units at the end. These nuggets are placed before
    // the small islands, so every later step that uses avoidNuggets already sees them.
    if (RandomMap.VariableGet("IsLEGENDARY", false))
    {

    
      // Nuggets for GS
		  {
		    // Created once and shared by all three nugget calls below.
		    Constraint nuggetsAwayFromWater = new TerrainDistanceConstraint("nuggetsAwayFromWater", "Water", true, 12);
        // Each pair of constraints confines a nugget to a ring around its quest area. For A the
        // ring runs from 35 to 65 m, for B from 35 to 70 m. nuggetsAwayFromWater also requires the
        // nugget to be 12 m from water.
        Constraint nuggetNearBaseA = new AreaMaxDistanceConstraint("nuggetNearBaseA", questTargetAreaA, 65);
        Constraint nuggetAwayFromBaseA = new AreaDistanceConstraint("nuggetAwayFromBaseA", questTargetAreaA, 35);
        Constraint nuggetNearBaseB = new AreaMaxDistanceConstraint("nuggetNearBaseB", questTargetAreaB, 70);
        Constraint nuggetAwayFromBaseB = new AreaDistanceConstraint("nuggetAwayFromBaseB", questTargetAreaB, 35);
        Constraint nuggetsApart = new ClassDistanceConstraint("nuggetsApart", nuggetsClass, 30);
          
        // The first two calls use the same ring around A. Because nuggetsApart keeps 30 between
        // members of nuggetsClass, the second nugget must land 30 from the first while still
        // inside the 35 to 65 ring. Every call passes -1.0 for both location values and a 130-tile
        // size.
        placeLegendaryNugget(
			new List<Constraint>() { nuggetNearBaseA, nuggetAwayFromBaseA, nuggetsAwayFromWater, nuggetsApart},
			nuggetsClass, -1.0f, -1.0f,
		  RandomMap.AreaTilesToFraction(130), RandomMap.AreaTilesToFraction(130), 5, "", false);
		  
		  placeLegendaryNugget(
			new List<Constraint>() { nuggetNearBaseA, nuggetAwayFromBaseA, nuggetsAwayFromWater, nuggetsApart},
			nuggetsClass, -1.0f, -1.0f,
		  RandomMap.AreaTilesToFraction(130), RandomMap.AreaTilesToFraction(130), 5, "", false);
		  
		  placeLegendaryNugget(
			new List<Constraint>() { nuggetNearBaseB, nuggetAwayFromBaseB, nuggetsAwayFromWater},
			nuggetsClass, -1.0f, -1.0f,
		  RandomMap.AreaTilesToFraction(130), RandomMap.AreaTilesToFraction(130), 5, "", false);
		}
    }


    // Small Islands

    RandomMap.SetStatusText("",0.5f);
    // This gives 4 to 7 candidate islands, each centred somewhere in the range 0.1 to 0.8 on both
    // axes.
    int numSmallIslands=4+RandomMap.RandInt(0, 3);
    // Each pass tries one island at a random spot. A failed Build increments m_FailCount and moves
    // on, so fewer islands than numSmallIslands may be built. Seven failures since the last
    // success end the loop, and a success resets the count.
    for (int i=0; i<numSmallIslands; i++)
    {
      Area bloc=new Area("small islands"+i);
      bloc.SetWarnFailure(false);
      bloc.SetSize(RandomMap.AreaTilesToFraction(250), RandomMap.AreaTilesToFraction(450));
      bloc.SetBaseHeight(4.0f);
      bloc.SetHeightBlend(3);
      bloc.SetMix(baseMix);
      float posx = 0.1f+RandomMap.RandFloat(0, 0.7f);
      float posy = 0.1f+RandomMap.RandFloat(0, 0.7f);
      bloc.SetLocation(posx, posy);
      bloc.SetMinBlobs(2);
      bloc.SetMaxBlobs(4);
      bloc.SetMinBlobDistance(5.0f);
      bloc.SetMaxBlobDistance(20.0f);
      bloc.SetCoherence(0.5f);
      bloc.SetSmoothDistance(5);
      bloc.AddToClass(islandClass);
      // These rules keep each island 2 from anything, 13 from other islands, 15 from quest areas,
      // 5 from quest targets and 15 from players.
      bloc.AddConstraint(avoidAllConstraint);
      bloc.AddConstraint(stayAwayFromIslandsSmall);
      bloc.AddConstraint(stayAwayFromQuestAreas);
      bloc.AddConstraint(avoidQuestTarget);
      bloc.AddConstraint(avoidPlayer); // Needed if there are more than 4 players
      if (!bloc.Build())
      {
        m_FailCount++;
        if (m_FailCount < 7)
        {
          continue;
        }
        else
        {
          break;
        }
      }
      m_FailCount = 0;
    }


    // Hills for defense

    for (int i=0; i<20; i++)
    {
      // The hill loop ignores Build's result, so all 20 passes run even when some hills fail.
      // hillHillConstraint keeps hills 10 apart and avoidWater keeps them on land.
      Area bloc=new Area("hill"+i);
      int count=RandomMap.RandInt(150, 300);
      float hillSize=RandomMap.AreaTilesToFraction(count);
      bloc.SetSize(hillSize, hillSize);
      bloc.SetCoherence(RandomMap.RandFloat(0.5f, 0.9f));
      bloc.SetSmoothDistance(RandomMap.RandInt(5, 10));
      // height depending on size
      float maxheight=2.0f+((2.0f*(count-150))/150.0f);
      float initialHeight=RandomMap.RandFloat(2.0f, maxheight);
      bloc.SetBaseHeight(initialHeight);
      bloc.SetElevationType(ElevationType.ELEVATION_HILL); 
      bloc.SetElevationEdgeFalloffDist(6);
      bloc.SetElevationRelative(true);
      bloc.SetHeightBlend(2);
      bloc.SetWarnFailure(false);
      bloc.AddConstraint(hillHillConstraint);
      bloc.AddConstraint(avoidWater);
      bloc.AddConstraint(avoidQuestTarget);
      bloc.AddToClass(hillClass);
      bloc.Build();
    }
  

    // Forests

    RandomMap.SetStatusText("", 0.6f);
    // m_FailCount is reset here because the small-island loop can end with it above zero after
    // trailing failures.
    int numForests = 20;
    m_FailCount = 0;
    for (int i =0; i < numForests; i++)
    {
      Area bloc = new Area("forest" + i);
      bloc.SetWarnFailure(false);
      bloc.SetSize(RandomMap.AreaTilesToFraction(150), RandomMap.AreaTilesToFraction(250));
      bloc.SetForestType(forestType);
      bloc.SetForestDensity(0.6f);
      bloc.SetForestClumpiness(0.4f);
      bloc.SetForestUnderbrush(0.0f);
      bloc.SetMinBlobs(2);
      bloc.SetMaxBlobs(4);
      bloc.SetMinBlobDistance(5.0f);
      bloc.SetMaxBlobDistance(20.0f);
      bloc.SetCoherence(0.5f);
      bloc.SetSmoothDistance(5);
      bloc.AddToClass(forestClass);
      bloc.AddConstraint(avoidAllConstraint);
      bloc.AddConstraint(avoidWater);
      bloc.AddConstraint(awayFromCliffs);
      bloc.AddConstraint(forestForestConstraint);
      bloc.AddConstraint(forestResourceConstraint);
      bloc.AddConstraint(avoidQuestTarget);
      bloc.AddConstraint(avoidNuggets);
      if (!bloc.Build())
      {
        // If we failed to build this bloc of forest, give up after a few tries.
        m_FailCount++;
        // Ten failures in a row end the loop, so with forests 40 apart fewer than 20 may be built.
        if (m_FailCount < 10)
        {
          continue;
        }
        else
        {
          break;
        }
      }
      // Reset fail count if the bloc validated.
      m_FailCount = 0;
    }	

    // Mineral resources

    RandomMap.SetStatusText("", 0.7f);

		// Gold
    int goldcount = 5 * cNumberNonGaiaPlayers;

    // goldcount is 5 per non-gaia player; for example, 4 players give 20 mines. They are placed
    // for player 0 within half the map width of the centre (0.5, 0.5), each at least 75 from other
    // MineGold.
    ObjectDef og = new ObjectDef("GoldMine");
    og.AddItem("MineGold", 1, 0);
    og.SetMinDistance(0);
    og.SetMaxDistance(RandomMap.XFractionToMeters(.5f));
    og.AddConstraint(avoidAllConstraint);
    og.AddConstraint(avoidWater);
    og.AddConstraint(awayFromCliffs);
    og.AddConstraint(avoidQuestTarget);
    og.AddConstraint(goldGoldConstraint);
    og.AddConstraint(avoidNuggets);
    og.PlaceAtLoc(0, 0.5f, 0.5f, goldcount);
  
    
    // Stone mines
    int stoneAmount = 5 * cNumberNonGaiaPlayers;

    // Stone uses the same recipe and per-player count as gold, with its own 75 spacing from other
    // MineStone.
    ObjectDef richStone = new ObjectDef("StoneMine");
    richStone.AddItem("MineStone", 1, 0);
    richStone.SetMinDistance(0);
    richStone.SetMaxDistance(RandomMap.XFractionToMeters(.5f));
    richStone.AddConstraint(avoidAllConstraint);
    richStone.AddConstraint(avoidWater);
    richStone.AddConstraint(awayFromCliffs);
    richStone.AddConstraint(avoidQuestTarget);
    richStone.AddConstraint(stoneStoneConstraint);
    richStone.AddConstraint(avoidNuggets);
    richStone.PlaceAtLoc(0, 0.5f, 0.5f, stoneAmount);

    RandomMap.SetStatusText("", 0.8f);


    // Deer
    int numHuntingTypes = RandomMap.RandInt(4, 6);
    for (int i = 1; i < 5 * cNumberPlayers; i++)
    {
      GenericHuntingArea placer = new GenericHuntingArea(region, huntableType, numHuntingTypes);
	  placer.MainArea.AddConstraint(avoidQuestTarget);
      placer.MainArea.AddConstraint(avoidWater);
      placer.MainArea.AddConstraint(deerDeerConstraint);
      placer.MainArea.AddConstraint(deerGoldConstraint);
      placer.MainArea.AddConstraint(deerStoneConstraint);
      placer.MainArea.AddConstraint(deerTreeConstraint);
      placer.MainArea.AddConstraint(avoidNuggets);
      placer.Place();         
    }


    // Predators on gaia

    RandomMap.SetStatusText("", 0.83f);

    ObjectDef og4 = new ObjectDef("predator");
    // predatorCount is drawn once between 1 and suggestedPredatorNum, so every group has the same
    // size. 2 * m_MapSizeMultiplier groups are requested (4 with a multiplier of 2), each 80 from
    // other predators and 30 from players and quest targets.
    int predatorCount=RandomMap.RandInt(1, suggestedPredatorNum);
    og4.AddItem(predatorType, predatorCount, 4.0f);
    og4.SetMinDistance(0);
    og4.SetMaxDistance(RandomMap.XFractionToMeters(.5f));
    og4.AddConstraint(avoidAllConstraint);
    og4.AddConstraint(avoidWater);
    og4.AddConstraint(predatorPredatorConstraint);
    og4.AddConstraint(predatorForestConstraint);
    og4.AddConstraint(avoidPlayerFar);
    og4.AddConstraint(avoidQuestTargetFar);
    og4.AddConstraint(avoidNuggets);
    og4.PlaceAtLoc(0, 0.5f, 0.5f, 2*m_MapSizeMultiplier);


    // Dangerous animals on gaia

    RandomMap.SetStatusText("", 0.86f);

    // The loop below places one group per PlaceAtLoc call, and dangerousDangerousConstraint keeps
    // each new group 60 from those already placed.
    ObjectDef og5 = new ObjectDef("dangerous");
    og5.AddItem(dangerousType, suggestedDangerousTypeNum, 4.0f);
    og5.SetMinDistance(0);
    og5.SetMaxDistance(RandomMap.XFractionToMeters(.5f));
    og5.AddConstraint(avoidAllConstraint);
    og5.AddConstraint(avoidWater);
    og5.AddConstraint(dangerousDangerousConstraint);
    og5.AddConstraint(dangerousForestConstraint);
    og5.AddConstraint(avoidQuestTarget);
    og5.AddConstraint(avoidNuggets);
      
    for (int k=1; k<3*m_MapSizeMultiplier; k++)
    {
      og5.PlaceAtLoc(0, 0.5f, 0.5f, 1);
    }


    // Straggler trees

    RandomMap.SetStatusText("", 0.89f);

    // Each placement is a clump of 4 straggler trees spread over 4.0. 15 clumps are requested
    // around the centre.
    ObjectDef og6=new ObjectDef("StragglerTree");
    og6.AddItem(stragglerTreeType, 4, 4.0f);
    og6.SetMinDistance(0.15f);
    og6.SetMaxDistance(RandomMap.XFractionToMeters(.5f));
    og6.AddConstraint(avoidAllConstraint);
    og6.AddConstraint(avoidWater);
    og6.AddConstraint(avoidQuestTarget);
    og6.AddConstraint(avoidNuggets);
    og6.PlaceAtLoc(0, 0.5f, 0.5f, 15);


    // Fish

    RandomMap.SetStatusText("", 0.92f);

    // Fish carry only the two fish rules, so they are not kept from players or quest targets. 10 *
    // m_MapSizeMultiplier single fish (20 with a multiplier of 2) are requested, 30 apart.
    ObjectDef ofish = new ObjectDef("fish");
    ofish.AddItem(fishType, 1, 0.0f);
    ofish.SetMinDistance(0);
    ofish.SetMaxDistance(RandomMap.XFractionToMeters(.5f));
    ofish.AddConstraint(fishFishConstraint);
    ofish.AddConstraint(landConstraint);
    ofish.PlaceAtLoc(0, 0.5f, 0.5f, 10*m_MapSizeMultiplier);
 
 
    // Text
    RandomMap.SetStatusText("", 0.98f);
    
    // Generate nuggets for RM
    if (!RandomMap.VariableGet("IsLEGENDARY", false))
    {
      // Runs after every other placement and receives m_MapSize along with the player, quest and
      // cliff classes.
      GenerateNuggets(m_MapSize, playerClass, questClass, cliffClass, false);
    }
    
    
    // Place legendary stuff for Legendary settings
    if (RandomMap.VariableGet("IsLEGENDARY", false))
    {

    	  // Both unit lists are built from player 2's military, and three extra names are appended
    	  // to the melee list. The same lists are then passed for players 2, 4 and 5.
    	  List<string> meleeInf = UtilsCH_GetMilitaryByAttackType(2, UnitAttackInfo.Melee);
    	  List<string> rangedInf = UtilsCH_GetMilitaryByAttackType(2, UnitAttackInfo.Ranged);
    	  meleeInf.Add("Npc_Inf_Bandit");
    	  meleeInf.Add("Gr_Inf_Clubman");
    	  meleeInf.Add("Npc_BanditLeader_01");
    	  UtilsCT_makePlayerLegendary(2, meleeInf, rangedInf);
    	  UtilsCT_makePlayerLegendary(4, meleeInf, rangedInf);
    	  UtilsCT_makePlayerLegendary(5, meleeInf, rangedInf);
    	  
    	  // Player 5's fortresses and defenders are placed around quest areas A and B.
    	  placeAntiRushDefenders(5, questTargetAreaA, questTargetAreaB);
    	  
    }
	
    RandomMap.SetStatusText("", 1.00f);
  }
  
  
  /// <summary>
  /// For each of the two areas, places 2 fortresses 25 to 35 from it and one defender group 7 to 15
  /// from it. The last argument counts placements, as it does in PlaceAtLoc. That gives 4
  /// fortresses in all and two groups of 20 units each: 2 siege, 6 infantry, 6 archery and 6
  /// priests, spread within 15.0.
  /// </summary>
  private void placeAntiRushDefenders(int playerID, Area enemy1Area, Area enemy2Area) {
    // Fortress
    ObjectDef fortress = new ObjectDef("fortress");
    fortress.AddItem(UtilsCH_GetFortress(playerID), 1, 5.0f);
    fortress.SetMinDistance(25.0f);
    fortress.SetMaxDistance(35.0f);
    fortress.PlaceAtAreaLoc(playerID, enemy1Area, 2);
    fortress.PlaceAtAreaLoc(playerID, enemy2Area, 2);

    // Defenders
    ObjectDef defenders = new ObjectDef("defensiveForce");
    defenders.AddItem(UtilsCH_GetCivUnitByClassAndRole(playerID, UnitClassType.Siege, UnitRoleType.RangedSiege, true), 2, 15.0f);
    defenders.AddItem(UtilsCH_GetCivUnitByClassAndRole(playerID, UnitClassType.Infantry, UnitRoleType.AntiCavalry, true), 6, 15.0f);
    defenders.AddItem(UtilsCH_GetCivUnitByClassAndRole(playerID, UnitClassType.Archery, UnitRoleType.Basic, true), 6, 15.0f);
    defenders.AddItem(UtilsCH_GetCivUnitByClassAndRole(playerID, UnitClassType.Priest, UnitRoleType.Convert, true), 6, 15.0f);
    defenders.SetMinDistance(7.0f);
    defenders.SetMaxDistance(15.0f);
    defenders.PlaceAtAreaLoc(playerID, enemy1Area, 1);
    defenders.PlaceAtAreaLoc(playerID, enemy2Area, 1);
  }
  
  //TerrainPicker
  //===============================================================================
  public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
  /// <summary>
  /// Both dictionaries start empty here, and Main does not touch them directly.
  /// </summary>
  public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();
  //===============================================================================
  
  // Script

  // Globals set by others
  
  string m_DefaultTerrain = "Greek Isles";
  /// <summary>
  /// Used as the fallback when the mapSize variable is not set, because VariableGet receives
  /// m_MapSize as its default.
  /// </summary>
  string m_MapSize = "Standard";
  string m_MapType = "water";
  /// <summary>
  /// As initialized, the S and L values equal the defaults, so every map size gives 48000 tiles
  /// (438 per side) and multiplier 2. Change the S or L fields to make sizes differ.
  /// </summary>
  int m_PlayerTiles = 48000;
  int m_PlayerTilesS = 48000;
  int m_PlayerTilesL = 48000;
  /// <summary>
  /// Scales the predator count (2x), the dangerous-animal loop bound (3x) and the fish count (10x).
  /// </summary>
  int m_MapSizeMultiplier = 2;
  int m_MapSizeMultiplierS = 2;
  int m_MapSizeMultiplierL = 2;
  
  // Globals defined locally

  private Class playerGroupingClass = new Class("player Grouping");
  private string m_PopupTextResourceBonus = "{61954}";
  /// <summary>
  /// Shared by the small-island and forest loops; it counts failed builds since the last success.
  /// </summary>
  private int m_FailCount = 0;
  
  
  // Universal Triggers Variables
  private int m_CurrentCTTriggerIndex = 1001;
  private int m_CurrentCHTriggerIndex = 1001;
  private int m_TechStatusActive = 2;
  private int m_TechStatusObtainable = 1;
  
  // Helper Hero Variables
  private int[] m_TechData_Start = new int [8] {74, 113, 780,
                                                833, 1916,
                                                1420, 1576,
                                                2364};
                                                
  /// <summary>
  /// The three 8 by 3 tables line up row for row with the 8 entries of m_TechData_Start, so keep
  /// all four the same length when editing any of them.
  /// </summary>
  private int[,] m_TechData_Age = new int[8, 3] {{0, 1, 2},
                                                 {110, 111, 112},
                                                 {773, 774, 775},
                                                 {830, 831, 832},
                                                 {1917, 1918, 1919},
                                                 {1483, 1418, 1419},
                                                 {1573, 1574, 1575},
                                                 {2365, 2366, 2367}
                                                };
                                                
  private int[,] m_TechData_ChampionAge = new int[8, 3] {{0, 1498, 1179},
                                                         {110, 111, 112},
                                                         {1777, 1499, 1181},
                                                         {1757, 1500, 1180},
                                                         {1917, 1992, 1993},
                                                         {1483, 1501, 1505},
                                                         {1744, 1646, 1648},
                                                         {2365, 2467, 2468}
                                                        };
  
  private int[,] m_TechData_DummyAge = new int[8, 3] {{-1, -1, -1},
                                                      {442, 443, 444},
                                                      {-1, -1, -1},
                                                      {-1, -1, -1},
                                                      {-1, -1, -1},
                                                      {1484, -1, -1},
                                                      {-1, -1, -1},
                                                      {-1, -1, -1}
                                                     };
  
  // General Triggers Variables
  private int _gtCurrentTrackingIndex = 1001;
  private readonly string _gtPlayerTier = "GT_PlayerTier";
  private readonly int _gtStartingPlayerLevel = 20;
  private readonly int _gtMaxPlayerLevel = 40;
  private readonly int _gtLevelsPerTier = 5;
  
  // _gtNuggetHp[i], _gtNuggetMeleeDps[i], _gtNuggetRangedDps[i] are the hp and attack per sec of the nuggets of ith tier
  private readonly float[] _gtNuggetHp = {150.0f, 180.0f, 225.0f, 450.0f, 700.0f};
  /// <summary>
  /// The three nugget arrays are read with the same tier index, so they must all keep five entries.
  /// </summary>
  private readonly float[] _gtNuggetMeleeDps = {0.18f, 0.18f, 0.27f, 0.55f, 0.70f};
  private readonly float[] _gtNuggetRangedDps = {0.15f, 0.15f, 0.27f, 0.55f, 0.70f};
}
