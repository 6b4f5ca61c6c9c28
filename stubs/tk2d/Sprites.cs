// Stand-in for 2D Toolkit (tk2d), a sprite renderer, not its code: sprites keep the id and color
// they are given and nothing is drawn; a button sends its message when tapped while enabled.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
    public string[] spriteNames = new string[0];
}

public class tk2dSprite : MonoBehaviour, tk2dRuntime.ISpriteCollectionForceBuild
{
    public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
    public int spriteId;
    public Color color = Color.white;

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }

    /// <summary>The name's place in the collection, -1 when it holds no such sprite.</summary>
    public int GetSpriteIdByName(string spriteName)
    {
        return Array.IndexOf(Collection.spriteNames, spriteName);
    }

    public bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection)
    {
        return Collection == spriteCollection;
    }

    public void ForceBuild()
    {
    }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }

    public void Play()
    {
        Playing = true;
    }
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    void OnMouseDown()
    {
        if (enabled)
            (targetObject != null ? targetObject : gameObject).SendMessage(messageName);
    }
}
