// Stand-in for the game: the level's setup, its elevators and holes, and an agent's brain.
using UnityEngine;

public class LoadLevel : MonoBehaviour
{
    public GameController gc;

    /// <summary>The last stage of the level's setup, once its agents are placed.</summary>
    public void SetupMore4()
    {
    }

    /// <summary>Places the home base's own agents.</summary>
    public void HomeBaseAgentSpawns()
    {
    }
}

public class Elevator : ObjectReal
{
    /// <summary>0 for the entrance, 1 for the exit.</summary>
    public int elevatorLocation;
    public int damageThreshold;
    public Agent interactingAgent;
    public bool usedBy;

    /// <summary>The agent takes the elevator.</summary>
    public void Interact(Agent agent)
    {
        interactingAgent = agent;
        usedBy = true;
    }

    public void StopInteraction()
    {
        interactingAgent = null;
    }
}

public class Hole : ObjectReal
{
    /// <summary>What comes in range falls in: an agent dies, an item is lost.</summary>
    public void EnterRange(GameObject myObject)
    {
        if (myObject.CompareTag("Agent"))
        {
            Agent agent = myObject.GetComponent<Agent>();
            agent.fellInHole = true;
            agent.statusEffects.ChangeHealth(-agent.healthMax);
        }
        else if (myObject.CompareTag("Item"))
        {
            Item item = myObject.GetComponent<Item>();
            item.fellInHole = true;
            item.gc.itemList.Remove(item);
        }
    }
}

public class BrainUpdate : MonoBehaviour
{
    public Agent agent;
    public GameController gc;

    /// <summary>The brain's update: the line-of-sight timer runs.</summary>
    public void MyUpdate()
    {
        agent.losCheckAtIntervalsTime += 1f;
    }
}
