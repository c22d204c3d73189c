// Stand-in for the game: its weighted random tables. At start it builds the hair, weapon and item
// tables; RandomSelect picks from a table by weight, and where the pick names another table, picks
// again from it.
using System.Collections.Generic;
using UnityEngine;

public class RandomElement
{
    public string rName;
    public int rChance;
}

public class RandomList
{
    public string rName;
    public string rType;
    public string rCategory;
    public List<RandomElement> elementList = new List<RandomElement>();
}

public class RandomSelection : MonoBehaviour
{
    public List<RandomList> randomListTable = new List<RandomList>();

    public void Awake()
    {
        gameObject.AddComponent<RandomSkinHair>().fillSkinHair();
        gameObject.AddComponent<RandomAgentWeapons>().fillAgentWeapons();
        gameObject.AddComponent<RandomItems>().fillItems();
    }

    public RandomList CreateRandomList(string rName, string rType, string rCategory)
    {
        var list = new RandomList { rName = rName, rType = rType, rCategory = rCategory };
        randomListTable.Add(list);
        return list;
    }

    public RandomElement CreateRandomElement(RandomList rList, string rName, int rChance)
    {
        var element = new RandomElement { rName = rName, rChance = rChance };
        rList.elementList.Add(element);
        return element;
    }

    /// <summary>The pick, by weight; "Empty" where there is no such table or nothing in it.</summary>
    public string RandomSelect(string rName, string rType)
    {
        RandomList list = FindList(rName);
        if (list == null)
        {
            return "Empty";
        }
        int total = 0;
        foreach (RandomElement element in list.elementList)
        {
            total += element.rChance;
        }
        int roll = Random.Range(0, total);
        foreach (RandomElement element in list.elementList)
        {
            roll -= element.rChance;
            if (roll < 0)
            {
                return FindList(element.rName) == null ? element.rName : RandomSelect(element.rName, rType);
            }
        }
        return "Empty";
    }

    private RandomList FindList(string rName) => randomListTable.FindLast(l => l.rName == rName);
}

public class RandomSkinHair : MonoBehaviour
{
    /// <summary>The game's own hair tables are not here.</summary>
    public void fillSkinHair()
    {
    }
}

public class RandomAgentWeapons : MonoBehaviour
{
    /// <summary>The game's own weapon tables are not here.</summary>
    public void fillAgentWeapons()
    {
    }
}

public class RandomItems : MonoBehaviour
{
    /// <summary>The game's own item tables are not here.</summary>
    public void fillItems()
    {
    }
}
