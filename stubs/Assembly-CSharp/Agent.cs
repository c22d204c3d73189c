// Stand-in for the game: a character, player or NPC. It keeps what is set on it; its stats, traits,
// lines and goals are recorded so they can be read back. No AI, pathing or drawing.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// In this stub an Agent keeps what is set on it and reads it back: the setters only assign fields,
/// Say adds each line to lines, traits, knock-outs, damage and frames go through statusEffects, and
/// followers are found by scanning gc.agentList, so gc and statusEffects must be set before those
/// calls.
/// </summary>
public class Agent : PlayfieldObject
{
    public string agentName;
    public string agentRealName;
    public int isPlayer;
    public bool localPlayer;
    public int gaveBlood;
    public bool dead;
    public bool ghost;
    public bool zombified;
    public bool gibbed;
    public bool hologram;
    public float hologramTime;
    public bool killerRobot;
    public bool objectAgent;
    public bool electronic;
    public bool inhuman;
    public bool invisible;
    public bool underWater;
    public bool onCamera;
    public float health;
    public float healthMax;
    public int strengthStatMod;
    public int enduranceStatMod;
    public int accuracyStatMod;
    public int speedStatMod;
    public int modMeleeSkill;
    public int modGunSkill;
    public int modToughness;
    public int modVigilant;
    public float LOSRange = 13f;
    public int ownerID;
    public int prisoner;
    public int challengedToFight;
    public int extraVar;
    public int pathing;
    public int startingAngle;
    public float curAngle;
    public float deadTime;
    public bool wontFlee;
    public bool mustFlee;
    public bool inCombat;
    public bool inFleeCombat;
    public bool preventStatusEffects;
    public bool preventsMindControl;
    public bool agentActive;
    public bool setInitialCategories;
    public bool hasEmployer;
    public bool stoleStuff;
    public bool alwaysRun;
    public bool arsonist;
    public bool activeArsonist;
    public bool dontPickUpWeapons;
    public bool losCheckAtIntervals;
    public float losCheckAtIntervalsTime;
    public bool hasSpecialInvDatabase;
    public InvDatabase specialInvDatabase;
    public string defaultGoal = "None";
    public string previousDefaultGoal;
    public PlayfieldObject goGettingTarget;
    public bool brainActive;
    public Agent opponent;
    public Agent following;
    public Agent lastHitByAgent;
    public Vector3 previousPosition;
    public bool shrunk;
    public bool frozen;
    public List<string> agentCategories = new List<string>();
    public List<string> desires = new List<string>();
    public List<string> lines = new List<string>();
    public InvDatabase inventory;
    public StatusEffects statusEffects;
    public Relationships relationships;
    public AgentHitbox agentHitboxScript = new AgentHitbox();
    public CustomCharacterData customCharacterData = new CustomCharacterData();
    public Combat combat = new Combat();
    public Movement movement;
    public AgentInteractions agentInteractions = new AgentInteractions();

    public bool hasFollowing => gc.agentList.Exists(a => a.following == this);

    public void SetStrength(int strength) => strengthStatMod = strength;

    public void SetEndurance(int endurance) => enduranceStatMod = endurance;

    public void SetAccuracy(int accuracy) => accuracyStatMod = accuracy;

    public void SetSpeed(int speed) => speedStatMod = speed;

    public void SetFollowing(Agent followingAgent) => following = followingAgent;

    public void SetDefaultGoal(string goal) => defaultGoal = goal;

    public void SetPreviousDefaultGoal(string goal) => previousDefaultGoal = goal;

    public void SetGoGettingTarget(PlayfieldObject target) => goGettingTarget = target;

    public void SetBrainActive(bool active) => brainActive = active;

    public void AddDesire(string desire) => desires.Add(desire);

    public void AddTrait(string traitName) => statusEffects.AddTrait(traitName);

    public bool HasTrait(string traitName) => statusEffects.hasTrait(traitName);

    public bool KnockedOut() => statusEffects.hasStatusEffect("KnockedOut");

    public bool CanHaveMoreFollowers(bool countHired) => gc.agentList.FindAll(a => a.following == this && !a.dead).Count < 3;

    public void Say(string myMessage) => Say(myMessage, false);

    public void Say(string myMessage, bool importantText) => lines.Add(myMessage);

    public void SayDialogue(string type) => SayDialogue(false, type, false, default(NetworkInstanceId));

    /// <summary>Says the dialogue line of that name, in the game's language.</summary>
    public void SayDialogue(bool playerSayToAll, string type, bool importantText, NetworkInstanceId myNetID)
    {
        Say(gc.nameDB.GetName(type, "Dialogue"), importantText);
    }

    public void SpawnParticleEffect(string particleType, Vector3 myPosition)
    {
    }

    /// <summary>A shop's stock: three picks from the agent's "SpecialInv" table.</summary>
    public void SetupSpecialInvDatabase()
    {
        specialInvDatabase = gameObject.AddComponent<InvDatabase>();
        specialInvDatabase.agent = this;
        for (int i = 0; i < 3; i++)
        {
            string itemName = gc.rnd.RandomSelect(agentName + "SpecialInv", "RandomItems");
            if (itemName != "Empty")
            {
                specialInvDatabase.AddItem(itemName);
            }
        }
        hasSpecialInvDatabase = true;
    }

    /// <summary>The damager's damage comes off the agent's health; at 0 it dies.</summary>
    public void Damage(PlayfieldObject damagerObject)
    {
        statusEffects.ChangeHealth(-FindDamage(damagerObject, false, false, false));
        if (damagerObject.isAgent)
        {
            lastHitByAgent = (Agent)damagerObject;
        }
    }

    public float GetCurSpeed(bool notMoving)
    {
        return 4f + speedStatMod;
    }

    /// <summary>A slip on an item, such as a banana peel.</summary>
    public void Trip(Item causerObject)
    {
    }

    /// <summary>The other agent interacts with this one and is offered its buttons.</summary>
    public void Interact(Agent otherAgent)
    {
        agentInteractions.buttons.Clear();
        agentInteractions.DetermineButtons(this, otherAgent, agentInteractions.buttons, agentInteractions.buttonsExtra, agentInteractions.buttonPrices);
    }

    /// <summary>Sets up a new agent of its kind: its database, effects and relationships.</summary>
    public void SetupAgentStats(string transformationType)
    {
        health = healthMax;
    }

    /// <summary>One fixed frame of the agent: its status effects run down.</summary>
    public void AgentFixedUpdate()
    {
        statusEffects.Tick(Time.deltaTime);
    }
}
