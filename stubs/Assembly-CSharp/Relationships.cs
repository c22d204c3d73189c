// Stand-in for the game: how an agent stands towards the others.
using System.Collections.Generic;
using UnityEngine;

public class Relationship
{
    public Agent otherAgent;
    public relStatus relTypeCode;
    public int hateLevel;
}

public class Relationships : MonoBehaviour
{
    public Agent agent;
    public List<Relationship> relList = new List<Relationship>();

    /// <summary>The relationship with the other agent; neutral until set.</summary>
    public Relationship GetRelationship(Agent otherAgent)
    {
        Relationship rel = relList.Find(r => r.otherAgent == otherAgent);
        if (rel == null)
        {
            rel = new Relationship { otherAgent = otherAgent, relTypeCode = relStatus.Neutral };
            relList.Add(rel);
        }
        return rel;
    }

    public void SetRelInitial(Agent otherAgent, string relationship) => SetRel(otherAgent, relationship);

    /// <summary>Sets the relationship by its name ("Aligned", "Hostile", "Hateful", "Neutral"...).</summary>
    public void SetRel(Agent otherAgent, string relationship)
    {
        GetRelationship(otherAgent).relTypeCode = relationship == "Aligned" || relationship == "Loyal" || relationship == "Submissive"
            ? relStatus.Aligned
            : relationship == "Hostile" || relationship == "Hateful" ? relStatus.Hostile : relStatus.Neutral;
    }

    /// <summary>Hate grows by the amount; at 5 or more the other is hostile.</summary>
    public void SetRelHate(Agent otherAgent, int amount)
    {
        Relationship rel = GetRelationship(otherAgent);
        rel.hateLevel += amount;
        if (rel.hateLevel >= 5)
        {
            rel.relTypeCode = relStatus.Hostile;
        }
    }
}
