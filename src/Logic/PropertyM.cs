using Logic.LPC;

namespace Logic
{
    public static class PropertyM
    {
        /// <summary>
        /// Creates the object of rid from its data. Any object may carry others, so each is a
        /// Container.
        /// </summary>
        public static Property CreateProperty(string rid, LPCMapping data)
        {
            Container property = new Container();
            property.Init(rid, data);
            return property;
        }
    }
}
