namespace Config
{
    // ScriptM.cs imports Config and uses nothing from it; a namespace exists only through a type.
    public static class ConfigM
    {
    }
}
