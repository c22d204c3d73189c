// Stand-in for the game: the base of everything placed on the level (agents, items, objects, bullets).
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// FindDamage picks the damage by the damager's flags in the order bullet, melee, agent, and gives
/// 0 for null or any other object; Agent.Damage takes that amount off health.
/// </summary>
public class PlayfieldObject : MonoBehaviour
{
    public GameController gc;
    public InvDatabase agentInvDatabase;
    public string playfieldObjectType;
    public bool isAgent;
    public bool isItem;
    public bool isBullet;
    public bool isMelee;
    public bool isFire;
    public bool isExplosion;
    public string ambientAudio;
    public ObjectMultAgent oma = new ObjectMultAgent();
    public ObjectMult objectMult = new ObjectMult();
    public NetworkInstanceId objectNetID;
    public Melee playfieldObjectMelee;
    public Bullet playfieldObjectBullet;
    public Item playfieldObjectItem;
    public Fire playfieldObjectFire;
    public Explosion playfieldObjectExplosion;
    public ObjectSprite objectSprite;
    public TileData curTileData = new TileData();
    public bool fellInHole;

    public Transform tr => transform;

    public GameObject go => gameObject;

    public Vector2 curPosition => tr.position;

    public float curPosX => tr.position.x;

    public float curPosY => tr.position.y;

    /// <summary>The damage this object takes: a bullet's own damage, or the strength of the agent that hits.</summary>
    public int FindDamage(PlayfieldObject damagerObject, bool generic, bool testOnly, bool fromClient)
    {
        if (damagerObject == null)
        {
            return 0;
        }
        if (damagerObject.isBullet)
        {
            return damagerObject.playfieldObjectBullet.damage;
        }
        if (damagerObject.isMelee)
        {
            return damagerObject.playfieldObjectMelee.agent.strengthStatMod;
        }
        if (damagerObject.isAgent)
        {
            return ((Agent)damagerObject).strengthStatMod;
        }
        return 0;
    }
}
