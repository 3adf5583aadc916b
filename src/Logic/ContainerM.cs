using System.Collections.Generic;
using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The containers the server has loaded for the player, such as a warehouse, by their type.
    /// </summary>
    public static class ContainerM
    {
        public static Dictionary<int, Container> containers = new Dictionary<int, Container>();

        /// <summary>
        /// Creates the container from its dbase, which holds its "rid".
        /// </summary>
        public static void ContainerLoaded(int type, LPCValue dbase)
        {
            LPCMapping data = dbase.AsMapping;
            containers[type] = (Container)PropertyM.CreateProperty(data["rid"].AsString, data);
        }

        /// <summary>
        /// Forgets and destroys the container of rid.
        /// </summary>
        public static void ContainerClosed(string rid)
        {
            foreach (KeyValuePair<int, Container> kv in containers)
            {
                if (kv.Value.rid == rid)
                {
                    containers.Remove(kv.Key);
                    kv.Value.Destroy();
                    return;
                }
            }
        }
    }
}
