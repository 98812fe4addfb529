using UnityEngine;

namespace CharacterSelector.Scripts
{
    public class CharacterManager : SingletonBase<CharacterManager>
    {
        //The characters to choose from, set in the scene
        public CharacterInfo[] characters;

        CharacterInfo currentCharacter;

        //The chosen character has to outlive its level, so the manager persists
        protected override void Init()
        {
            Persist = true;
        }

        //Shows the character of this type and hides the others
        public void SetCurrentCharacterType(string characterType)
        {
            CharacterInfo chosen = System.Array.Find(characters, character => character.CharacterType == characterType);
            if (chosen == null)
            {
                Debug.Log("No character of type " + characterType);
                return;
            }

            currentCharacter = chosen;
            foreach (CharacterInfo character in characters)
            {
                character.gameObject.SetActive(character == chosen);
            }
        }

        public void CreateCurrentCharacter(string characterName)
        {
            if (currentCharacter == null)
            {
                Debug.Log("Choose a character type before creating a character");
                return;
            }
            if (string.IsNullOrEmpty(characterName))
            {
                Debug.Log("Enter a name before creating a character");
                return;
            }

            currentCharacter.Name = characterName;
            Debug.Log("Created " + currentCharacter.CharacterType + " " + characterName);
        }
    }
}
