// Stand-in for the game: creates agents, items, bullets, explosions and floating texts on the level.
using System.Collections.Generic;
using UnityEngine;

public class SpawnerMain : MonoBehaviour
{
    public GameController gc;
    public List<string> talkTexts = new List<string>();

    /// <summary>An agent of that kind on a GameObject tagged "Agent", in gc.agentList, set up by its SetupAgentStats.</summary>
    public Agent SpawnAgent(Vector3 agentPos, PlayfieldObject objectSource, string agentType) => SpawnAgent(agentPos, objectSource, agentType, null, null);

    public Agent SpawnAgent(Vector3 agentPos, PlayfieldObject objectSource, string agentType, string transformationType, Agent copyAgent)
    {
        var go = new GameObject(agentType) { tag = "Agent" };
        go.transform.position = agentPos;
        Agent agent = go.AddComponent<Agent>();
        agent.gc = gc;
        agent.agentName = agentType;
        agent.agentRealName = gc.nameDB.GetName(agentType, "Agent");
        agent.playfieldObjectType = "Agent";
        agent.isAgent = true;
        agent.healthMax = 100f;
        agent.inventory = go.AddComponent<InvDatabase>();
        agent.inventory.agent = agent;
        agent.agentInvDatabase = agent.inventory;
        agent.statusEffects = go.AddComponent<StatusEffects>();
        agent.statusEffects.agent = agent;
        agent.relationships = go.AddComponent<Relationships>();
        agent.relationships.agent = agent;
        agent.movement = go.AddComponent<Movement>();
        agent.movement.agent = agent;
        gc.agentList.Add(agent);
        agent.SetupAgentStats(transformationType);
        return agent;
    }

    /// <summary>An item on the ground, on a GameObject tagged "Item"; money is also listed as money.</summary>
    public Item SpawnItem(Vector3 itemPos, InvItem item)
    {
        var go = new GameObject(item.invItemName) { tag = "Item" };
        go.transform.position = itemPos;
        Item spawned = go.AddComponent<Item>();
        spawned.gc = gc;
        spawned.invItem = item;
        spawned.playfieldObjectType = "Item";
        spawned.isItem = true;
        gc.itemList.Add(spawned);
        if (item.invItemName == "Money")
        {
            gc.moneyList.Add(spawned);
        }
        return spawned;
    }

    public Bullet SpawnBullet(Vector3 bulletPos, bulletStatus bulletType, PlayfieldObject myPlayfieldObject)
    {
        var go = new GameObject("Bullet");
        go.transform.position = bulletPos;
        Bullet bullet = go.AddComponent<Bullet>();
        bullet.gc = gc;
        bullet.bulletType = bulletType;
        bullet.agent = myPlayfieldObject as Agent;
        bullet.playfieldObjectType = "Bullet";
        bullet.isBullet = true;
        bullet.playfieldObjectBullet = bullet;
        bullet.movement = go.AddComponent<Movement>();
        return bullet;
    }

    /// <summary>
    /// causingObject and silent are ignored and the explosion only stands at the position: nothing
    /// is damaged and its agent stays unset, whereas the game's explosion hurts what is near it.
    /// </summary>
    public Explosion SpawnExplosion(PlayfieldObject causingObject, Vector3 explosionPos, string explosionType, bool silent)
    {
        var go = new GameObject("Explosion");
        go.transform.position = explosionPos;
        Explosion explosion = go.AddComponent<Explosion>();
        explosion.explosionType = explosionType;
        explosion.isExplosion = true;
        explosion.playfieldObjectExplosion = explosion;
        return explosion;
    }

    public Fire SpawnFire(PlayfieldObject fireSource, GameObject objectHit)
    {
        var go = new GameObject("Fire");
        go.transform.position = objectHit.transform.position;
        Fire fire = go.AddComponent<Fire>();
        fire.agent = fireSource as Agent;
        fire.isFire = true;
        fire.playfieldObjectFire = fire;
        return fire;
    }

    /// <summary>Records the text said over the object.</summary>
    public void SpawnTalkText(PlayfieldObject myObject, string myText, bool important) => talkTexts.Add(myText);

    public void SpawnStatusText(PlayfieldObject myObject, string textType, string myText, string nameType) => SpawnStatusText(myObject, textType, myText, nameType, string.Empty);

    /// <summary>
    /// Like SpawnTalkText, this only adds the text to talkTexts, leaving textType, nameType and
    /// extraText unused, whereas the game shows it as a floating text over the object.
    /// </summary>
    public void SpawnStatusText(PlayfieldObject myObject, string textType, string myText, string nameType, string extraText) => talkTexts.Add(myText);
}

public class Explosion : PlayfieldObject
{
    public Agent agent;
    public string explosionType;
}

public class Fire : PlayfieldObject
{
    public Agent agent;
}
