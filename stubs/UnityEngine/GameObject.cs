// Stand-in for UnityEngine.GameObject.
namespace UnityEngine
{
    public class GameObject : Object
    {
        public GameObject()
        {
            name = "New Game Object";
        }

        public GameObject(string name)
        {
            this.name = name;
        }
    }
}
