// Stand-in for the game: the controller of a level, holding its agents, items and the game's services.
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{
    public List<Agent> agentList = new List<Agent>();
    public List<Item> itemList = new List<Item>();
    public List<Item> moneyList = new List<Item>();
    public List<ObjectReal> objectRealList = new List<ObjectReal>();
    public SpawnerMain spawnerMain;
    public TileInfo tileInfo;
    public AudioHandler audioHandler;
    public NameDB nameDB;
    public SessionDataBig sessionDataBig = new SessionDataBig();
    public Quests quests = new Quests();
    public RandomSelection rnd;
    public Agent playerAgent;
    public Elevator elevatorUp;
    public Elevator elevatorDown;
    public int levelTheme;
    public string levelType = "Normal";
    public bool serverPlayer = true;
    public float timeSinceLoad;

    /// <summary>True with the given chance out of 100.</summary>
    public bool percentChance(int percentChance) => Random.Range(0, 100) < percentChance;

    public string Choose(string a, string b) => Random.Range(0, 2) == 0 ? a : b;
}

public class SessionDataBig
{
    /// <summary>The mutators on.</summary>
    public List<string> challenges = new List<string>();
    public int curLevel = 1;
    public int curLevelEndless = 1;
}

public class Quests
{
    public List<Agent> markedAgents = new List<Agent>();

    public void CreateQuestMarker(PlayfieldObject myObject, Quest myQuest, string markerType, string markerName)
    {
        markedAgents.Add((Agent)myObject);
    }
}

public class Quest
{
}

/// <summary>Sounds are not played.</summary>
public class AudioHandler : MonoBehaviour
{
    public void Play(PlayfieldObject playfieldObject, string clipName)
    {
    }
}

public enum bulletStatus
{
    Normal,
    Bullets,
    FireBullet,
    FireBullets,
    FreezeRay2,
    ParasitePoison,
    RevolverBullets,
    Rocket,
    SlowStun,
    Taser,
    TranqBullet,
    ZombieSpit,
}

public enum floorMaterialType
{
    None,
    Grass,
    SnowCheckered,
    SnowStraight,
}

public enum relStatus
{
    Neutral,
    Aligned,
    Hostile,
}

public class TileData
{
    public int prison;
    public int chunkID;
    public floorMaterialType floorMaterial;
}

/// <summary>The level's tiles: no map here, so a location near another is that location, moved by the least distance asked.</summary>
public class TileInfo : MonoBehaviour
{
    public Vector2 FindLocationNearLocation(Vector2 startingLoc, PlayfieldObject myObject, float minDistance, float maxDistance, bool canBeSame, bool walkable)
    {
        return new Vector2(startingLoc.x + minDistance, startingLoc.y);
    }
}
