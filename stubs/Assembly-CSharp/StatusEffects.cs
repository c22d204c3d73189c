// Stand-in for the game: an agent's status effects, traits and special abilities. An effect is kept
// with the time GetStatusEffectTime gives (or the time asked for) and runs down with the agent's frames;
// when it runs out it is removed.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class StatusEffect
{
    public string statusEffectName;
    public float curTime;
}

public class Trait
{
    public string traitName;
}

public class StatusEffects : MonoBehaviour
{
    public Agent agent;
    public List<StatusEffect> StatusEffectList = new List<StatusEffect>();
    public List<Trait> TraitList = new List<Trait>();
    public List<string> specialAbilities = new List<string>();
    public List<string> debuffTexts = new List<string>();
    public int killProfiterCharges;
    public int killProfiterAmmoCount;

    public bool hasStatusEffect(string statusEffectName) => StatusEffectList.Exists(s => s.statusEffectName == statusEffectName);

    public bool hasTrait(string traitName) => TraitList.Exists(t => t.traitName == traitName);

    public bool hasSpecialAbility(string abilityName) => specialAbilities.Contains(abilityName);

    public void GiveSpecialAbility(string abilityName) => specialAbilities.Add(abilityName);

    public void AddTrait(string traitName)
    {
        if (!hasTrait(traitName))
        {
            TraitList.Add(new Trait { traitName = traitName });
        }
    }

    public void RemoveTrait(string traitName) => TraitList.RemoveAll(t => t.traitName == traitName);

    /// <summary>The game's own table of durations is not here: every effect lasts 10 seconds.</summary>
    public int GetStatusEffectTime(string statusEffectName) => 10;

    /// <summary>The game's own tables of buffs and of antidote-curable effects are not here: none is.</summary>
    public bool isPositiveStatusEffect(string statusEffectName) => false;

    public bool IsAntidoteEffect(string statusEffectName) => false;

    public bool AddStatusEffect(string statusEffectName) => AddStatusEffect(statusEffectName, true, null, default(NetworkInstanceId), false, -1);

    public bool AddStatusEffect(string statusEffectName, int specificTime) => AddStatusEffect(statusEffectName, true, null, default(NetworkInstanceId), false, specificTime);

    /// <summary>Adds the effect, or renews its time; specificTime -1 takes the effect's own time.</summary>
    public bool AddStatusEffect(string statusEffectName, bool showText, Agent causingAgent, NetworkInstanceId cameFromClient, bool dontPrevent, int specificTime)
    {
        float time = specificTime == -1 ? GetStatusEffectTime(statusEffectName) : specificTime;
        StatusEffect effect = StatusEffectList.Find(s => s.statusEffectName == statusEffectName);
        if (effect == null)
        {
            StatusEffectList.Add(new StatusEffect { statusEffectName = statusEffectName, curTime = time });
        }
        else
        {
            effect.curTime = time;
        }
        return true;
    }

    public void RemoveStatusEffect(string statusEffectName) => RemoveStatusEffect(statusEffectName, true, default(NetworkInstanceId), true);

    public void RemoveStatusEffect(string statusEffectName, bool showText, NetworkInstanceId cameFromClient, bool playSound)
    {
        StatusEffectList.RemoveAll(s => s.statusEffectName == statusEffectName);
    }

    /// <summary>The line shown over an agent whose effect was blocked.</summary>
    public void CreateDebuffText(string statusEffectName, NetworkInstanceId cameFromClient)
    {
        debuffTexts.Add(statusEffectName);
    }

    public void ChangeHealth(float healthNum)
    {
        agent.health = Mathf.Min(agent.health + healthNum, agent.healthMax);
        if (agent.health <= 0f && !agent.dead)
        {
            SetupDeath(agent.lastHitByAgent, false, false);
        }
    }

    public void SetupDeath(PlayfieldObject damagerObject, bool killedOnClient, bool noSFX)
    {
        agent.dead = true;
    }

    /// <summary>Effects run down by the frame's time; those that run out are removed.</summary>
    public void Tick(float deltaTime)
    {
        foreach (StatusEffect effect in StatusEffectList.ToArray())
        {
            effect.curTime -= deltaTime;
            if (effect.curTime <= 0f)
            {
                RemoveStatusEffect(effect.statusEffectName);
            }
        }
    }
}
