// Stand-in for the game: the parts of an agent that keep its looks, its combat habits, its network
// state and its interactions. They keep what is set; nothing is drawn.
using UnityEngine;

public class AgentHitbox
{
    public Color32 skinColor;
    public Color32 hairColor;
    public Color32 eyesColor;
    public Color32 bodyColor;
    public Color32 legsColor;
    public string skinColorName;
    public bool usesNewHead;
    public bool cantShowHairUnderHeadPiece;

    public void GetColorFromString(string colorName, string bodyPart, Agent myAgent)
    {
    }

    public void SetUsesNewHead() => usesNewHead = true;

    public void SetCantShowHairUnderHeadPiece() => cantShowHairUnderHeadPiece = true;
}

public class CustomCharacterData
{
    public string skinColorName;
    public string bodyColorName;
    public string legsColorName;
    public string eyesColorName;
    public string facialHair;
    public string startingHeadPiece;
}

public class Combat
{
    public bool canTakeDrugs;
}

/// <summary>An object's network state.</summary>
public class ObjectMultAgent
{
    public bool mustBeGuilty;
    public bool combatCanSee;
    public int skinColor;

    public int convertColorToInt(string colorName, Agent myAgent) => colorName.GetHashCode();
}

public class ObjectMult
{
    public void CallCmdNPCPickUp(UnityEngine.Networking.NetworkInstanceId agentID, UnityEngine.Networking.NetworkInstanceId itemID)
    {
    }
}

public class ObjectSprite : MonoBehaviour
{
    public Transform tr => transform;
}

public class ObjectReal : PlayfieldObject
{
    public string objectName;
    public bool destroyed;
    public Fire fire;
}

public class MeleeContainerAnim
{
    public float speed = 1f;
}
