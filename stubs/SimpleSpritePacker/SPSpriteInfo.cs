// Stand-in for the sprite packer package's record of one packed sprite. SPAction only holds it, so
// it has no members.
namespace SimpleSpritePacker
{
    [System.Serializable]
    public class SPSpriteInfo
    {
    }
}
