// Stand-in for UnityEngine.Font and Material: a blank font whose glyph texture stays empty, as on a
// device without dynamic fonts.
namespace UnityEngine
{
    public class Font : Object
    {
        public Material material = new Material { mainTexture = new Texture2D(1, 1) };

        /// <summary>
        /// Renders nothing into the texture.
        /// </summary>
        public void RequestCharactersInTexture(string characters)
        {
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }
}
