// Stand-in for the game: the table of texts shown to the player, in the game's language.
using UnityEngine;

public class NameDB : MonoBehaviour
{
    public string language = "English";

    /// <summary>The game's own texts are not here: a name with no text answers as itself.</summary>
    public string GetName(string myName, string type)
    {
        return myName;
    }
}
