namespace Logic.Share
{
    // Only the target of ScriptM.SunStormAndTszxArmor.cs's alias `Random = Logic.Share.Random`, which uses no member of it.
    public static class Random
    {
    }
}
