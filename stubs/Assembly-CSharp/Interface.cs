// Stand-in for the game: the interface's health bars, names over objects, hover texts, dragged items
// and the buttons offered in an interaction. They keep the colours and texts set; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AgentHealthBar : MonoBehaviour
{
    public Agent agent;
    public PlayfieldObject playfieldObject;
    public float curScale = 1f;
    public float curPosY;
    public float activeTime;

    public Transform tr => transform;

    /// <summary>The bar follows its object at the normal size and its shown time runs down.</summary>
    public void LateUpdateAgentHealthBar()
    {
        tr.position = new Vector3(playfieldObject.tr.position.x, playfieldObject.tr.position.y + 1f + curPosY, -8f);
        tr.localScale = new Vector3(curScale, curScale, curScale);
        if (activeTime > 0f)
        {
            activeTime -= Time.deltaTime;
        }
    }
}

public class ObjectInfo : MonoBehaviour
{
    public Agent otherAgent;
    public Text myText;

    /// <summary>The name shown over the agent, in white.</summary>
    public void LateUpdate()
    {
        myText.text = otherAgent.agentRealName;
        myText.color = Color.white;
    }
}

public class InvInterface : MonoBehaviour
{
    public Text cursorTextString;
    public Image draggedItemImage;

    public void ShowCursorText(string myText, string myText2, PlayfieldObject myPlayfieldObject, int specificColor)
    {
        cursorTextString.text = myText;
        cursorTextString.color = Color.white;
    }

    public void ShowDraggedItem(InvItem item)
    {
        draggedItemImage.color = Color.white;
    }
}

public class AgentInteractions
{
    public List<string> buttons = new List<string>();
    public List<string> buttonsExtra = new List<string>();
    public List<int> buttonPrices = new List<int>();

    /// <summary>The game's own buttons are not here: an agent offers none.</summary>
    public void DetermineButtons(Agent agent, Agent interactingAgent, List<string> buttons1, List<string> buttonsExtra1, List<int> buttonPrices1)
    {
    }

    /// <summary>The two agents trade places.</summary>
    public void UseBodySwapper(Agent agent, Agent interactingAgent)
    {
        Vector3 position = agent.tr.position;
        agent.tr.position = interactingAgent.tr.position;
        interactingAgent.tr.position = position;
    }
}

public class PawnShopMachine : ObjectReal
{
    public int money;

    /// <summary>The item is sold: it leaves the inventory for its value.</summary>
    public bool UseItemOnObject(InvItem item, int slotNum, string combineType, string useOnType)
    {
        money += item.itemValue * item.invItemCount;
        item.database.SubtractFromItemCount(item, item.invItemCount);
        return true;
    }
}
