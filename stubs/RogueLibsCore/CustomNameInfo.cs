// Working replacement of the RogueLibsCore modding library: a text in English, with its Russian form.
namespace RogueLibsCore
{
    public class CustomNameInfo
    {
        public CustomNameInfo()
        {
        }

        public CustomNameInfo(string english)
        {
            English = english;
        }

        public string English { get; set; }
        public string Russian { get; set; }

        /// <summary>The text in the game's language; English where no text is given for it.</summary>
        internal string In(string language) => language == "Russian" && Russian != null ? Russian : English;
    }
}
